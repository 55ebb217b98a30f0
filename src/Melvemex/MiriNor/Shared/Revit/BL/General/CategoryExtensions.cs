using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Category helpers.
    /// </summary>
    public static class CategoryExtensions
    {
        /// <summary>
        /// A built-in category's id is the enum value; other categories give a value outside the enum.
        /// </summary>
        public static BuiltInCategory GetBuiltInCategory(this Category category)
        {
            return (BuiltInCategory)category.Id.IntegerValue;
        }

        public static bool Is(Category category, BuiltInCategory builtInCategory) => FamilyKindExtensions.Is(category, builtInCategory);
    }
}
