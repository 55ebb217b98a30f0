using System;
using System.Collections.Generic;

namespace Melvemex.Shared.General
{
    /// <summary>
    /// Compares strings in logical order: runs of digits by their number ("2" before "10"), the
    /// text between them without regard to case.
    /// </summary>
    public class StringLogicalComparer : IComparer<string>
    {
        public static readonly StringLogicalComparer Default = new StringLogicalComparer();

        public int Compare(string x, string y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                string a = Run(x, ref i), b = Run(y, ref j);
                int result = char.IsDigit(a[0]) && char.IsDigit(b[0])
                    ? CompareNumbers(a.TrimStart('0'), b.TrimStart('0'))
                    : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                if (result != 0)
                    return result;
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }

        private static string Run(string text, ref int index)
        {
            int start = index;
            bool digits = char.IsDigit(text[index]);
            while (index < text.Length && char.IsDigit(text[index]) == digits)
                index++;
            return text.Substring(start, index - start);
        }

        private static int CompareNumbers(string a, string b)
        {
            return a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
        }
    }
}
