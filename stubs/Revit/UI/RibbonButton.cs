// Stands in for Revit's API: Autodesk.Revit.UI.RibbonButton.
using System.Windows.Media;

namespace Autodesk.Revit.UI;

public abstract class RibbonButton : RibbonItem
{
    // Held untyped so the class still loads where WPF is missing (Mono); only the properties need it.
    object image, largeImage;

    protected RibbonButton(ButtonData data) : base(data) { Image = data.Image; LargeImage = data.LargeImage; }
    public ImageSource Image { get => (ImageSource)image; set => image = value; }
    public ImageSource LargeImage { get => (ImageSource)largeImage; set => largeImage = value; }
}
