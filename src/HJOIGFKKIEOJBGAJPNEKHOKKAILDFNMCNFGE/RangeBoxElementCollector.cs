/*
 * Finds the family instances in the active view whose bounding boxes intersect the bounding box of
 * a given range-box instance. GetFamilyInstancesInRange runs the collector built by
 * CollectFamilyInstancesInRange and copies its results into a list. Both the box and the collector
 * use the document's active view, so results depend on which view is active. The range box is
 * itself a family instance that meets its own box, so it is among the results when the view
 * collects it.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class RangeBoxElementCollector : IRangeBoxElementCollector
    {
        public IEnumerable<global::Autodesk.Revit.DB.FamilyInstance> GetFamilyInstancesInRange(global::Autodesk.Revit.DB.FamilyInstance switchLocationElement)
        {
            IList<global::Autodesk.Revit.DB.FamilyInstance> list = new List<global::Autodesk.Revit.DB.FamilyInstance>();
            foreach (global::Autodesk.Revit.DB.Element item in CollectFamilyInstancesInRange(switchLocationElement))
            {
                // The class filter admits only FamilyInstance elements, so this cast does not
                // produce null entries in the list.
                global::Autodesk.Revit.DB.FamilyInstance item2 = item as global::Autodesk.Revit.DB.FamilyInstance;
                list.Add(item2);
            }
            return list;
        }

        private global::Autodesk.Revit.DB.FilteredElementCollector CollectFamilyInstancesInRange(global::Autodesk.Revit.DB.FamilyInstance rangeBoxInstance)
        {
            // The box is measured in the active view, the same view the collector below is limited
            // to, and turned into an Outline for the intersection test.
            global::Autodesk.Revit.DB.BoundingBoxIntersectsFilter boundingBoxIntersectsFilter = new global::Autodesk.Revit.DB.BoundingBoxIntersectsFilter(global::RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects.BoundingBoxXYZExtensions.ToOutline(rangeBoxInstance.get_BoundingBox(((global::Autodesk.Revit.DB.Element)rangeBoxInstance).Document.ActiveView)));
            global::Autodesk.Revit.DB.FilteredElementCollector result = new global::Autodesk.Revit.DB.FilteredElementCollector(((global::Autodesk.Revit.DB.Element)rangeBoxInstance).Document, ((global::Autodesk.Revit.DB.Element)((global::Autodesk.Revit.DB.Element)rangeBoxInstance).Document.ActiveView).Id);
            // Both conditions must pass: the element is a FamilyInstance and its bounding box
            // intersects the range box's outline.
            global::Autodesk.Revit.DB.LogicalAndFilter filter = new global::Autodesk.Revit.DB.LogicalAndFilter((global::Autodesk.Revit.DB.ElementFilter)new global::Autodesk.Revit.DB.ElementClassFilter(typeof(global::Autodesk.Revit.DB.FamilyInstance)), (global::Autodesk.Revit.DB.ElementFilter)boundingBoxIntersectsFilter);
            return result.WherePasses((global::Autodesk.Revit.DB.ElementFilter)filter);
        }
    }
}
