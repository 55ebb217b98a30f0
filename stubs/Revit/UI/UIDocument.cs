// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Autodesk.Revit.DB.Document document) { Document = document; }

        public Autodesk.Revit.DB.Document Document { get; }
    }
}
