/*
 * Builds a plain-text table of a document's categories as one string. Export starts from the
 * categories that have no parent. Write then adds one row for each category and recurses into its
 * subcategories, so each parent is followed directly by its children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace RevitExtensions
{
    public static class CategoriesExtensions
    {
        public static string Export(this Categories categories)
        {
            var builder = new StringBuilder(100000);
            Write(categories.Cast<Category>().Where(item => item.Parent == null).ToList(), ref builder, 0);

            return builder.ToString();
        }

        private static void Write(List<Category> categories, ref StringBuilder builder, int level)
        {
            foreach (Category cat in categories)
            {
                // Indentation grows by 3 spaces per level and the name column shrinks by the same
                // amount, so the built-in column stays aligned. At level 1 this is 3 spaces plus a
                // 37-wide name. Categories whose built-in value is INVALID get a blank built-in
                // column.
                builder.AppendLine($"{string.Empty.PadRight(3 * level)}{cat.Name.PadRight(40 - (3 * level))}{((BuiltInCategory)cat.GetBuiltInCategory() != BuiltInCategory.INVALID ? cat.GetBuiltInCategory().ToString() : string.Empty).PadRight(40)}{cat.CategoryType.ToString().PadRight(20)}");

                Write(cat.SubCategories.Cast<Category>().ToList(), ref builder, level + 1);
            }
        }
    }
}
