/*
 * Element sequence helpers that filter by category validity and convert to the Revit ElementSet
 * collection.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using Autodesk.Revit.DB;
namespace RvtCSBasic.General
{
    public static class RevitElementsExtensions
    {
        public static IEnumerable<T> WhereValidCategory<T>(this IEnumerable<T> source)
            where T : Element
        {
            // Category is passed straight to IsValidCategory, so its result decides whether each
            // element is kept.
            return source.Where(item => item.Category.IsValidCategory());
        }
        public static ElementSet ToElementSet<T>(this IEnumerable<T> source)
            where T : Element
        {
            var result = new ElementSet();

            // Relies on the ForEach extension above and inserts the elements in source order.
            source.ForEach(item => result.Insert(item));

            return result;
        }
    }
}
