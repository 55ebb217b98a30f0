/*
 * Gathers Revit elements from one of three scopes: the whole model, a single view, or the user's
 * current selection. An optional list of categories and an optional caller filter can narrow the
 * result. The constructor stores the UI application and document, and GetElements uses both.
 * GetElements first merges the categories into the filter, then branches on the scope. The branch
 * taken when there is no filter drops element types for the model and view scopes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.Revit.Utils.RevitSelection;
using ESelectionType = Melvemex.MiriNor.Shared.Revit.UL.General.ESelectionType;

namespace ElementSelection
{
    public class ElementSelector : IElementSelector
    {
        private readonly UIApplication uiApplication;

        private readonly Document document;

        public ElementSelector(UIApplication uiApplication, Document document)
        {
            if (uiApplication == null)
            {
                // Both arguments are required because every scope in GetElements reads one of
                // them.
                throw new ArgumentNullException(StringTable.Get(236348));
            }

            if (document == null)
            {
                throw new ArgumentNullException(StringTable.Get(181500));
            }

            this.uiApplication = uiApplication;
            this.document = document;
        }

        public List<Element> GetElements(List<BuiltInCategory> categories, ESelectionType selectionType, ElementLogicalFilter filter = null, ElementId viewId = null)
        {
            if (categories != null && categories.Count > 0)
            {
                // Each category becomes an ElementCategoryFilter, and these are ORed together, so
                // an element matches if it is in any listed category. For example, Walls and Doors
                // keeps both walls and doors.
                ElementLogicalFilter elementLogicalFilter = new LogicalOrFilter(categories.Select((BuiltInCategory item) => new ElementCategoryFilter(item)).Cast<ElementFilter>().ToList());
                // A caller filter is ANDed with the category filter, so an element must pass both.
                // With no caller filter, the category filter stands alone.
                filter = ((filter != null) ? new LogicalAndFilter(elementLogicalFilter, filter) : elementLogicalFilter);
            }

            // Reached only when categories is null or empty and no filter was given.
            if (filter == null)
            {
                switch (selectionType)
                {
                    case ESelectionType.EEntireModel:
                        // This unfiltered path excludes element types. The filtered paths below do
                        // not add that exclusion.
                        return new FilteredElementCollector(document).WhereElementIsNotElementType().ToList();
                    case ESelectionType.ECurrentFloorplan:
                        // A null viewId falls back to the active view of the document.
                        return new FilteredElementCollector(document, (viewId != null) ? viewId : document.ActiveView.Id).WhereElementIsNotElementType().ToList();
                    case ESelectionType.ENewSelection:
                    case ESelectionType.ECurrentSelection:
                        // ENewSelection and ECurrentSelection both read the ids already selected
                        // in the active UI document.
                        return uiApplication.ActiveUIDocument.Selection.GetElementIds().Select((ElementId id) => document.GetElement(id)).ToList();
                    default:
                        throw new NotImplementedException(string.Format(StringTable.Get(252490), selectionType));
                }
            }

            switch (selectionType)
            {
                case ESelectionType.EEntireModel:
                    return new FilteredElementCollector(document).WherePasses(filter).ToList();
                case ESelectionType.ECurrentFloorplan:
                    return new FilteredElementCollector(document, (viewId != null) ? viewId : document.ActiveView.Id).WherePasses(filter).ToList();
                case ESelectionType.ENewSelection:
                case ESelectionType.ECurrentSelection:
                    // The selection is filtered in memory by calling PassesFilter on each element,
                    // because a selection is not a collector.
                    return (from element in uiApplication.ActiveUIDocument.Selection.GetElementIds().Select((ElementId id) => document.GetElement(id))
                            where filter.PassesFilter(element)
                            select element).ToList();
                default:
                    throw new NotImplementedException(string.Format(StringTable.Get(252490), selectionType));
            }
        }
    }
}
