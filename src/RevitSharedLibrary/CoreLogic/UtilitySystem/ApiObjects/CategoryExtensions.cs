/*
 * Category helpers for converting to BuiltInCategory and testing visibility in a view.
 */
namespace RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects
{
	using Autodesk.Revit.DB;

	public static class CategoryExtensions
	{
		public static BuiltInCategory ToBuiltInCategory(this Category category)
		{
			BuiltInCategory result = BuiltInCategory.INVALID;
			// A null category, or an id that is not a defined BuiltInCategory value, yields
			// INVALID.
			if (category != null && System.Enum.IsDefined(typeof(BuiltInCategory), category.Id.IntegerValue))
			{
				result = (BuiltInCategory)category.Id.IntegerValue;
			}
			return result;
		}

		public static bool IsBuiltInCategory(this Category category, BuiltInCategory BenIds)
		{
			return category.Id.IntegerValue == (int)BenIds;
		}

		public static bool IsHiddenInView(this Category category, View view)
		{
			bool isHidden = false;
			// Walks up through Parent, so a subcategory counts as hidden when it or any ancestor
			// is hidden or disallows visibility control.
			while (category != null && !isHidden)
			{
				isHidden = !category.get_AllowsVisibilityControl(view) || !category.get_Visible(view);
				category = category.Parent;
			}
			return isHidden;
		}
	}
}
