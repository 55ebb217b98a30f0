using System.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public static partial class DictionaryNames
    {
        /// <summary>
        /// Kinds of symbol told by their dictionary class name, as ELShared.SymbolTypes tells them.
        /// </summary>
        public static class SymbolTypes
        {
            /// <summary>
            /// Symbols drawn stretched like a fluorescent tube. No class name for them is in the tree,
            /// so no symbol is one until the list is known.
            /// </summary>
            private static readonly string[] FluorescentClassNames = new string[0];

            /// <summary>
            /// Field distribution boards, the distribution panels among the symbols.
            /// </summary>
            public static bool IsDistributionBoard(string className)
            {
                return new[] { 184456, 192990, 184532, 197642 }.Any(id => CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id).Equals(className));
            }

            public static bool IsFluorescent(string className) => FluorescentClassNames.Contains(className);
        }
    }
}
