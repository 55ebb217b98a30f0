using System;
using System.Text;

namespace Melvemex.Shared.General
{
    /// <summary>
    /// String operations that take a comparison, as .NET Framework's own do not.
    /// </summary>
    public static class StringComparerExtended
    {
        /// <summary>
        /// Replaces every occurrence of oldValue, found with the given comparison.
        /// </summary>
        public static string Replace(this string text, string oldValue, string newValue, StringComparison comparison)
        {
            var result = new StringBuilder();
            int start = 0;
            int index;
            while ((index = text.IndexOf(oldValue, start, comparison)) >= 0)
            {
                result.Append(text, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }

            return result.Append(text, start, text.Length - start).ToString();
        }
    }
}
