// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        private Color color = new Color(0, 0, 0);

        public Material(Document document, string name) : base(document) { Name = name; }

        /// <summary>Like Revit, changing the colour needs an open transaction.</summary>
        public Color Color
        {
            get => color;
            set
            {
                Document.CheckModifiable();
                color = value;
            }
        }
    }
}
