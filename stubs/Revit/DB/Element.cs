// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.DB
{
    public class Element
    {
        public Element(Document document) { Document = document; }

        public Document Document { get; }

        public virtual string Name { get; set; }
    }
}
