using System.Collections.Generic;
using Autodesk.Revit.DB;
using RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Element lookups of a document under another name: hand on to DocumentExtensions.
    /// </summary>
    public static class DocumentLookups
    {
        public static IEnumerable<T> GetElements<T>(Document document) where T : Element => document.GetElements<T>();

        public static IEnumerable<T> GetElements<T>(Document document, string name) where T : Element => document.GetElements<T>(name);

        public static Autodesk.Revit.DB.Electrical.ElectricalSystem CreateElectricalSystem(Document document, List<Element> elements, Autodesk.Revit.DB.Electrical.ElectricalSystemType systemType) =>
            Autodesk.Revit.DB.Electrical.ElectricalSystem.Create(document, elements.ConvertAll(item => item.Id), systemType);

        /// <summary>Whether the document measures in metric units.</summary>
        public static bool IsMetric(Document document) => document.GetUnits().UnitSystem == UnitSystem.Metric;
    }
}
