using System;
using System.Globalization;

namespace DorriZo.Forms
{
    /// <summary>
    /// Parses the text of input controls; a text that does not parse throws.
    /// </summary>
    public static class TextConverter
    {
        public static double ToDouble(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.CurrentCulture);
        }

        public static int ToInt(string text)
        {
            return int.Parse(text, NumberStyles.Integer, CultureInfo.CurrentCulture);
        }

        public static DateTime ToDateTime(string text)
        {
            return DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static void CheckLength(string text, int minimumLength, int maximumLength)
        {
            int length = text == null ? 0 : text.Length;
            if (length < minimumLength || length > maximumLength)
            {
                throw new ArgumentOutOfRangeException(nameof(text), length, string.Empty);
            }
        }
    }
}
