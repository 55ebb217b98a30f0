// Stands in for Revit's API: Autodesk.Revit.UI.RibbonButton.
using System.Windows.Media;

namespace Autodesk.Revit.UI;

public abstract class RibbonButton : RibbonItem
{
    protected RibbonButton(ButtonData data) : base(data) { Host.image = data.image; Host.largeImage = data.largeImage; }
    public ImageSource Image { get => (ImageSource)Host.image; set => Host.image = value; }
    public ImageSource LargeImage { get => (ImageSource)Host.largeImage; set => Host.largeImage = value; }
}
