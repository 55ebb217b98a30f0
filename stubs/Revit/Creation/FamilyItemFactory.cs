// Stands in for Revit's API: Autodesk.Revit.Creation.FamilyItemFactory.
namespace Autodesk.Revit.Creation;

public class FamilyItemFactory
{
    readonly DB.Document document;
    public FamilyItemFactory(DB.Document document) { this.document = document; }
}
