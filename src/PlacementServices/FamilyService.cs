using System.Linq;
using Autodesk.Revit.DB;

namespace PlacementServices
{
    /// <summary>
    /// Finds a switch range part's family among those loaded into the document.
    /// </summary>
    public class FamilyService
    {
        public FamilyService()
        {
        }

        /// <summary>
        /// The command handlers' form: the families are found among those already loaded, so the
        /// loader and the analytics transmitter they hand over are not needed.
        /// </summary>
        public FamilyService(Analytics.IAnalyticsTransmitter analyticsTransmitter, Families.FamilyLoader familyLoader)
        {
        }

        /// <summary>
        /// Null when no family of that name is loaded.
        /// </summary>
        public Family GetFamily(Document document, string familyName)
        {
            return new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(family => family.Name == familyName);
        }
    }
}
