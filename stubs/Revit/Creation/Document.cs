// Stands in for Revit's API: Autodesk.Revit.Creation.Document.
namespace Autodesk.Revit.Creation;

public class Document
{
    readonly DB.Document document;
    public Document(DB.Document document) { this.document = document; }
}
