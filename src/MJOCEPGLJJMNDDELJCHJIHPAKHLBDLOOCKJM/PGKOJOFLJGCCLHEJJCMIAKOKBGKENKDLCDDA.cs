using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Elements of one class that a view shows.
    /// </summary>
    public static class PGKOJOFLJGCCLHEJJCMIAKOKBGKENKDLCDDA
    {
        public static IEnumerable<T> KPKCKEBJPMIAPPFECBDMIDMJNELGCEMMGOGJ<T>(View view) where T : Element
            => new FilteredElementCollector(view.Document, view.Id).OfClass(typeof(T)).Cast<T>();
    }
}
