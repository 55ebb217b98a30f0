using System;
using System.Globalization;
using Melvemex.Shared.General.Exceptions;

namespace Melvemex.Shared.General.BusinessLayer.Service
{
    /// <summary>
    /// Text to number as typed in the input fields: comma and point both stand for the decimal
    /// separator. Text that is no number throws an EStabiException (code: the text's id of the
    /// field check, 0 here), a number too large for the type an OverflowException.
    /// </summary>
    public static class Conversion
    {
        public static double StringToDouble(string value)
        {
            try
            {
                return double.Parse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            catch (FormatException e)
            {
                throw new EStabiException(e, 0, value);
            }
        }

        public static int StringToInt(string value)
        {
            try
            {
                return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
            catch (FormatException e)
            {
                throw new EStabiException(e, 0, value);
            }
        }
    }
}
