using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Element sets made from sequences of elements.
    /// </summary>
    public static class ElementSetFactory
    {
        public static ElementSet Create<T>(IEnumerable<T> elements) where T : Element
        {
            var elementSet = new ElementSet();
            foreach (T element in elements)
            {
                elementSet.Insert(element);
            }
            return elementSet;
        }
    }
}
