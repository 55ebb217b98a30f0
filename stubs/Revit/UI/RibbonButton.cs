// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonButton : RibbonItem
    {
        // Held untyped so the class still loads where WPF is missing (Mono); only the properties need it.
        private object image;
        private object largeImage;

        protected RibbonButton(string name, string text) : base(name, text) { }

        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)image; set => image = value; }

        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)largeImage; set => largeImage = value; }
    }
}
