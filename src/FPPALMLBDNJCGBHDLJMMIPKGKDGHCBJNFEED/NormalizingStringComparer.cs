/*
 * Orders strings with StringLogicalComparer, optionally after passing both through the inherited
 * Normalize. The parameterless constructor turns normalization off, and CreateNormalizing turns it
 * on. A normalizing comparer picks its token set from the first non-empty string it sees and keeps
 * that set for every later comparison.
 */
using Melvemex.Shared.General;
using System.Collections.Generic;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class NormalizingStringComparer : TokenNormalizer, IComparer<string>
    {
        private bool normalize;
        public NormalizingStringComparer()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            normalize = false;
        }
        public NormalizingStringComparer(bool normalize)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.normalize = normalize;
        }
        public static NormalizingStringComparer CreateNormalizing()
        {
            return new NormalizingStringComparer(true);
        }
        public int Compare(string x, string y)
        {
            if (normalize)
            {
                // Only the local copies of x and y change; the caller's strings are unchanged.
                Normalize(ref x);
                Normalize(ref y);
            }
            return StringLogicalComparer.Default.Compare(x, y);
        }
    }
}
