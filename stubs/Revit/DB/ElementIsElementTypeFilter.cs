// Stands in for Revit's API: Autodesk.Revit.DB.ElementIsElementTypeFilter.
namespace Autodesk.Revit.DB;

public class ElementIsElementTypeFilter : ElementFilter
{
    public ElementIsElementTypeFilter() : this(false) { }
    public ElementIsElementTypeFilter(bool inverted) { Inverted = inverted; }
    protected override bool Passes(Element element) => element is ElementType;
}
