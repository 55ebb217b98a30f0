using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static partial class FANFOJEHHGODLJEACBOAKBIBLHMCAPKKIHHL
    {
        /// <summary>
        /// Kinds of symbol told by their dictionary class name, as ELShared.SymbolTypes tells them.
        /// </summary>
        public static class JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL
        {
            /// <summary>
            /// Symbols drawn stretched like a fluorescent tube. No class name for them is in the tree,
            /// so no symbol is one until the list is known.
            /// </summary>
            private static readonly string[] FluorescentClassNames = new string[0];

            public static bool OHDAKCHJFCOANEPLJOCDCPNOGCKIDIFOOCHI(string className) => FluorescentClassNames.Contains(className);
        }
    }
}
