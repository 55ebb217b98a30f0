/*
 * Gathers Revit elements from the whole model, from one view, or from the current UI selection,
 * optionally narrowed by categories and a caller-supplied logical filter. The constructor keeps
 * the UI application and document for later use. CollectElements first folds any categories into
 * an OR filter and ANDs that with the given filter. It then picks a collection path by selection
 * type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;


namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class ElementCollector
    {
        private readonly UIApplication _uiApplication;

        private readonly Document _document;

        public ElementCollector(UIApplication uiApplication, Document document)
        {
            _uiApplication = uiApplication;

            _document = document;
        }

        /// <summary>
        /// Categories only take part when the list is non-empty. With categories [Walls, Doors] and
        /// a filter F, an element must be a wall or a door and also pass F. When no filter results,
        /// model and view collection skip element types. With a filter, WherePasses alone decides,
        /// so types may pass.
        /// </summary>
        public List<Element> CollectElements(List<BuiltInCategory> categories, Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType selectionType, ElementLogicalFilter filter = null, ElementId viewId = null)
        {
            if (categories != null && categories.Count > 0)
            {
                var cats = categories.Select(item => new ElementCategoryFilter(item)).Cast<ElementFilter>().ToList();
                ElementLogicalFilter CategoryFilter = new LogicalOrFilter(cats);

                filter = filter != null ? new LogicalAndFilter(CategoryFilter, filter) : CategoryFilter;
            }

            if (filter == null)
            {
                // Determine input types
                switch (selectionType)
                {
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.EEntireModel:
                        return new FilteredElementCollector(_document).WhereElementIsNotElementType().ToList();
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ECurrentFloorplan:
                        // A null viewId falls back to the active view's id, so the result depends
                        // on which view is active when this runs.
                        return new FilteredElementCollector(_document, viewId == null ? _document.ActiveView.Id : viewId).WhereElementIsNotElementType().ToList();
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ENewSelection:
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ECurrentSelection:
                        // Both selection cases read the elements already selected in the UI rather
                        // than prompting. Each id is resolved through the stored document.
                        return _uiApplication.ActiveUIDocument.Selection.GetElementIds().Select(id => _document.GetElement(id)).ToList();
                    // Any other enum value throws, and the message names that value.
                    default: throw new NotImplementedException("Selection type not implemented: " + selectionType);
                }
            }
            else
            {
                // Determine input types
                switch (selectionType)
                {
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.EEntireModel:
                        return new FilteredElementCollector(_document).WherePasses(filter).ToList();
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ECurrentFloorplan:
                        // As in the unfiltered branch, a null viewId means the active view.
                        return new FilteredElementCollector(_document, viewId == null ? _document.ActiveView.Id : viewId).WherePasses(filter).ToList();
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ENewSelection:
                    case Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType.ECurrentSelection:
                        // Selected elements are tested one at a time with PassesFilter instead of
                        // going through a collector.
                        return _uiApplication.ActiveUIDocument.Selection.GetElementIds().Select(id => _document.GetElement(id)).Where(elem => filter.PassesFilter(elem)).ToList();
                    default: throw new NotImplementedException("Selection type not implemented: " + selectionType);
                }
            }
        }
    }
}
