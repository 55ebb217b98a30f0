using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Elements of one class that a view shows.
    /// </summary>
    public static class ViewElements
    {
        public static IEnumerable<T> OfClass<T>(View view) where T : Element
            => new FilteredElementCollector(view.Document, view.Id).OfClass(typeof(T)).Cast<T>();
    }
}
