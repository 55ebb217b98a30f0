using Autodesk.Revit.DB;

namespace RvtCSBasic.General
{
    public static class CategoryExtensions
    {
        /// <summary>
        /// False for a missing category or one without a valid id.
        /// </summary>
        public static bool IsValidCategory(this Category category)
        {
            return category != null && category.Id != ElementId.InvalidElementId;
        }
    }
}
