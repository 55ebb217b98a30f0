// Stands in for Revit's API: Autodesk.Revit.UI.RibbonButton.
using System.Windows.Media;

namespace Autodesk.Revit.UI;

public abstract class RibbonButton : RibbonItem
{
    protected RibbonButton(ButtonData data) : base(data) { Image = data.Image; LargeImage = data.LargeImage; }
    public ImageSource Image { get; set; }
    public ImageSource LargeImage { get; set; }
}
