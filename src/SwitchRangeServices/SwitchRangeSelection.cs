using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace SwitchRangeServices
{
    /// <summary>
    /// Lets only the parts of a placed switch range be picked.
    /// </summary>
    public class SwitchRangeSelectionFilter : ISelectionFilter
    {
        private readonly IFamilyFilter familyFilter;
        private readonly IFilterMatcher filterMatcher;

        public SwitchRangeSelectionFilter(IFamilyFilter familyFilter, IFilterMatcher filterMatcher)
        {
            this.familyFilter = familyFilter;
            this.filterMatcher = filterMatcher;
        }

        public bool AllowElement(Element element)
        {
            return element is FamilyInstance && familyFilter.IsSwitchRangePart(element) && filterMatcher.GetPart(element) != null;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }

    /// <summary>
    /// The user's pick of one element in the active view, limited by the given filter.
    /// </summary>
    public class SwitchRangeDocumentBuilder
    {
        private readonly UIDocument uiDocument;
        private readonly ISelectionFilter selectionFilter;

        public SwitchRangeDocumentBuilder(UIDocument uiDocument, ISelectionFilter selectionFilter)
        {
            this.uiDocument = uiDocument;
            this.selectionFilter = selectionFilter;
        }

        /// <summary>
        /// The one element already selected when it passes the filter, otherwise the element the
        /// user picks.
        /// </summary>
        public Element PickElement()
        {
            var selected = uiDocument.Selection.GetElementIds();
            if (selected.Count == 1)
            {
                Element element = uiDocument.Document.GetElement(selected.First());
                if (element != null && selectionFilter.AllowElement(element))
                {
                    return element;
                }
            }

            return uiDocument.Document.GetElement(uiDocument.Selection.PickObject(ObjectType.Element, selectionFilter).ElementId);
        }
    }

    /// <summary>
    /// Picks a placed switch range's part; a cancelled pick gives null and sets OperationCanceled.
    /// </summary>
    public class SwitchRangePickHelper
    {
        private readonly Document document;
        private readonly SwitchRangeDocumentBuilder documentBuilder;
        private readonly IFamilyFilter familyFilter;

        public SwitchRangePickHelper(Document document, SwitchRangeDocumentBuilder documentBuilder, IFamilyFilter familyFilter, IPropertiesProvider propertiesProvider, IFilterMatcher filterMatcher)
        {
            this.document = document;
            this.documentBuilder = documentBuilder;
            this.familyFilter = familyFilter;
        }

        public bool OperationCanceled { get; set; }

        /// <summary>
        /// Null also when the picked element is no part of a switch range group.
        /// </summary>
        public FamilyInstance PickFamilyInstance()
        {
            try
            {
                var familyInstance = documentBuilder.PickElement() as FamilyInstance;
                return familyInstance != null && familyFilter.IsSwitchRangePart(familyInstance) && document.GetElement(familyInstance.GroupId) is Group ? familyInstance : null;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                OperationCanceled = true;
                return null;
            }
        }
    }
}
