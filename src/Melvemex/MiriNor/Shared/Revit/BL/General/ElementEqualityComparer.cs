using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Compares elements by their id, so two wrappers of one element are equal.
    /// </summary>
    public class ElementEqualityComparer<T> : IEqualityComparer<T> where T : Element
    {
        public static readonly ElementEqualityComparer<T> Instance = new ElementEqualityComparer<T>();

        public bool Equals(T x, T y)
        {
            if (x == null || y == null)
            {
                return x == null && y == null;
            }
            return x.Id == y.Id;
        }

        public int GetHashCode(T obj)
        {
            return obj == null || obj.Id == null ? 0 : obj.Id.GetHashCode();
        }
    }
}
