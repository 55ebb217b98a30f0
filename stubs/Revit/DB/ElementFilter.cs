// Stands in for Revit's API: Autodesk.Revit.DB.ElementFilter.
namespace Autodesk.Revit.DB;

public abstract class ElementFilter
{
    public bool Inverted { get; protected set; }
    public bool PassesFilter(Element element) => element != null && Passes(element) != Inverted;
    public bool PassesFilter(Document document, ElementId id) => PassesFilter(document.GetElement(id));
    protected abstract bool Passes(Element element);
}
