// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonButton : RibbonItem
    {
        protected RibbonButton(string name, string text) : base(name, text) { }

        public System.Windows.Media.ImageSource Image { get; set; }

        public System.Windows.Media.ImageSource LargeImage { get; set; }
    }
}
