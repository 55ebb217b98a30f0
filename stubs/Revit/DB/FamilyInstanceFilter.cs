// Stands in for Revit's API: Autodesk.Revit.DB.FamilyInstanceFilter.
namespace Autodesk.Revit.DB;

public class FamilyInstanceFilter : ElementFilter
{
    readonly ElementId familySymbolId;
    public FamilyInstanceFilter(Document document, ElementId familySymbolId) { this.familySymbolId = familySymbolId; }
    protected override bool Passes(Element element) => element is FamilyInstance instance && instance.Symbol?.Id == familySymbolId;
}
