using System.Collections.Generic;
using System.Linq;

namespace RVSCBLGeneral.General
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True when the sequence is there and holds at least one item.
        /// </summary>
        public static bool HasItems<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }
    }
}
