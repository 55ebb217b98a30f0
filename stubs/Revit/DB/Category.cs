// Stands in for Revit's API: Autodesk.Revit.DB.Category.
namespace Autodesk.Revit.DB;

public class Category
{
    public Category(BuiltInCategory builtInCategory)
    {
        BuiltInCategory = builtInCategory;
        Id = new ElementId(builtInCategory);
        Name = builtInCategory.ToString().Replace("OST_", "");
    }

    public ElementId Id { get; }
    public string Name { get; set; }
    public BuiltInCategory BuiltInCategory { get; }
    public Category Parent { get; set; }
    public CategoryNameMap SubCategories { get; } = new CategoryNameMap();
    public CategoryType CategoryType { get; set; } = CategoryType.Model;

    public GraphicsStyle GraphicsStyle { get; set; }
    public GraphicsStyle GetGraphicsStyle(GraphicsStyleType type) => GraphicsStyle;
    public bool get_AllowsVisibilityControl(View view) => true;
    public bool get_Visible(View view) => !view.GetCategoryHidden(Id);

    public static Category GetCategory(Document document, BuiltInCategory builtInCategory) => document.Settings.Categories[builtInCategory];
}
