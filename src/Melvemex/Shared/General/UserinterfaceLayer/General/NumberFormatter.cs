using System.Globalization;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Numbers as the numeric input controls show them (current culture); with a precision, a
    /// double shows that many decimals.
    /// </summary>
    public static class NumberFormatter
    {
        public static string FormatDouble(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        public static string FormatDouble(double value, int precision)
        {
            return value.ToString("F" + precision, CultureInfo.CurrentCulture);
        }

        public static string FormatInteger(int value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
