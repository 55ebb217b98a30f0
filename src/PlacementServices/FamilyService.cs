using System.Linq;
using Autodesk.Revit.DB;

namespace PlacementServices
{
    /// <summary>
    /// Finds a switch range part's family among those loaded into the document.
    /// </summary>
    public class FamilyService
    {
        /// <summary>
        /// Null when no family of that name is loaded.
        /// </summary>
        public Family GetFamily(Document document, string familyName)
        {
            return new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(family => family.Name == familyName);
        }
    }
}
