using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ElementStateExtensions
    {
        /// <summary>
        /// True while the element is still in its document: a deleted element, or one whose
        /// document is gone, is no longer valid.
        /// </summary>
        public static bool IsValid(this Element element)
        {
            return element.IsValidObject && element.Id != ElementId.InvalidElementId;
        }
    }
}
