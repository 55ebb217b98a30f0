/*
 * A string comparer that ignores leading and trailing white space, so " abc" and "abc " compare
 * equal, and otherwise applies the StringComparison chosen at construction. Compare and Equals
 * trim both sides, then delegate to the string methods. GetHashCode trims and hashes with the
 * matching built-in StringComparer, so strings that Equals treats as equal also hash alike, which
 * keeps it usable as a dictionary or set key.
 */
using System;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class TrimmedStringComparer : StringComparer
    {
        private StringComparison comparison;
        public TrimmedStringComparer(StringComparison stc)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            comparison = StringComparison.Ordinal;
            comparison = stc;
        }
        public override int Compare(string x, string y)
        {
            string text = x?.Trim();
            string strB = y?.Trim();
            return string.Compare(text, strB, comparison);
        }
        public override bool Equals(string str1, string str2)
        {
            string a = str1?.Trim();
            string b = str2?.Trim();
            return string.Equals(a, b, comparison);
        }
        public override int GetHashCode(string obj)
        {
            // Null hashes to 0. Compare and Equals pass null through untrimmed, so null equals
            // only null and sorts before any string.
            if (obj == null)
            {
                return 0;
            }
            return GetInnerComparer(comparison).GetHashCode(obj.Trim());
        }
        private static StringComparer GetInnerComparer(StringComparison stc)
        {
            switch (stc)
            {
                case StringComparison.CurrentCulture:
                    return StringComparer.CurrentCulture;
                case StringComparison.CurrentCultureIgnoreCase:
                    return StringComparer.CurrentCultureIgnoreCase;
                case StringComparison.InvariantCulture:
                    return StringComparer.InvariantCulture;
                case StringComparison.InvariantCultureIgnoreCase:
                    return StringComparer.InvariantCultureIgnoreCase;
                case StringComparison.OrdinalIgnoreCase:
                    return StringComparer.OrdinalIgnoreCase;
                // Ordinal and any value not listed above fall through to here.
                default:
                    return StringComparer.Ordinal;
            }
        }
    }
}
