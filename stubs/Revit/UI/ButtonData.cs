// Stands in for Revit's API: Autodesk.Revit.UI.ButtonData.
using System.Windows.Media;

namespace Autodesk.Revit.UI;

public abstract class ButtonData : RibbonItemData
{
    protected ButtonData(string name, string text) : base(name, text) { }
    internal object image, largeImage;
    public ImageSource Image { get => (ImageSource)image; set => image = value; }
    public ImageSource LargeImage { get => (ImageSource)largeImage; set => largeImage = value; }
}
