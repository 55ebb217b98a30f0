/*
 * Keeps only family instances whose SuperComponent is null, so instances nested inside another
 * family are dropped.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Autodesk.Revit.DB;
namespace RvtCSBasic.General
{
    public static class FamilyInstanceExtensions
    {
        public static IEnumerable<T> WhereNotNested<T>(this IEnumerable<T> source)
            where T : FamilyInstance
        {
            return source.Where(item => item.SuperComponent == null);
        }
    }
}
