using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// View helpers: the primary view a dependent view shares its annotations with, the elements a
    /// view owns or shows, and the view's discipline compared with a unit group.
    /// </summary>
    public static class ViewExtensions
    {
        public static View GetDependentElement(this View view)
        {
            var primaryViewId = view.GetPrimaryViewId();
            return primaryViewId == null || primaryViewId == ElementId.InvalidElementId ? view : (View)view.Document.GetElement(primaryViewId);
        }

        public static List<T> GetOwnedElements<T>(this View view) where T : Element
        {
            return new FilteredElementCollector(view.Document).OfType<T>().Where(item => item.OwnerViewId == view.Id).ToList();
        }

        /// <summary>The level a plan view shows as underlay, or InvalidElementId when it has none.</summary>
        public static ElementId TryGetUnderlay(this View view)
        {
            Parameter parameter = view.get_Parameter(BuiltInParameter.VIEW_UNDERLAY_BOTTOM_ID);
            return parameter?.AsElementId() ?? ElementId.InvalidElementId;
        }

        public static void SetUnderlay(this View view, ElementId levelId)
        {
            view.get_Parameter(BuiltInParameter.VIEW_UNDERLAY_BOTTOM_ID)?.Set(levelId);
        }

        public static FilteredElementCollector GetAllVisibleElements(this View view)
        {
            return new FilteredElementCollector(view.Document, view.Id);
        }

        /// <summary>
        /// A coordination view shows every discipline.
        /// </summary>
        public static bool HasDiscipline(this View view, UnitGroup unitGroup)
        {
            return view.Discipline == ViewDiscipline.Coordination || HasOnlyDiscipline(view, unitGroup);
        }

        public static bool HasOnlyDiscipline(this View view, UnitGroup unitGroup)
        {
            switch (unitGroup)
            {
                case UnitGroup.Structural: return view.Discipline == ViewDiscipline.Structural;
                case UnitGroup.HVAC: return view.Discipline == ViewDiscipline.Mechanical;
                case UnitGroup.Electrical: return view.Discipline == ViewDiscipline.Electrical;
                case UnitGroup.Piping: return view.Discipline == ViewDiscipline.Plumbing;
                default: return view.Discipline == ViewDiscipline.Architectural;
            }
        }
    }
}
