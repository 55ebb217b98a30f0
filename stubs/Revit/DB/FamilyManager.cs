// Stands in for Revit's API: Autodesk.Revit.DB.FamilyManager.
namespace Autodesk.Revit.DB;

public class FamilyManager
{
    readonly Document document;
    public FamilyManager(Document document) { this.document = document; }
}
