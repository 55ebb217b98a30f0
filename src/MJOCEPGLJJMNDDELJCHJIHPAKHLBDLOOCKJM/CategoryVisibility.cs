using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Category visibility in a view.
    /// </summary>
    public static class CategoryVisibility
    {
        public static bool IsCategoryHidden(Category category, View view)
            => category != null && view.GetCategoryHidden(category.Id);
    }
}
