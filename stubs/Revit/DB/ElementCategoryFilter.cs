// Stands in for Revit's API: Autodesk.Revit.DB.ElementCategoryFilter.
namespace Autodesk.Revit.DB;

public class ElementCategoryFilter : ElementFilter
{
    readonly ElementId categoryId;
    public ElementCategoryFilter(BuiltInCategory category) : this(new ElementId(category)) { }
    public ElementCategoryFilter(ElementId categoryId) { this.categoryId = categoryId; }
    protected override bool Passes(Element element) => element.Category?.Id == categoryId;
}
