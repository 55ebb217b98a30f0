using System.Linq;
using Autodesk.Revit.DB;

namespace PlacementServices
{
    /// <summary>
    /// The level a switch range is placed on: the active view's level, else the lowest one.
    /// </summary>
    public class LayerService
    {
        public Level GetLevel(Document document)
        {
            return document.ActiveView?.GenLevel ?? new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(level => level.Elevation).FirstOrDefault();
        }
    }
}
