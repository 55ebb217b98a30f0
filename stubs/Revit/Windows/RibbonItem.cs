// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonItem.
using System.Windows.Media;

namespace Autodesk.Windows;

public class RibbonItem
{
    public string Id { get; set; }
    public string Text { get; set; }
    public string AutomationName { get; set; }
    public object ToolTip { get; set; }
    public bool IsVisible { get; set; } = true;
    internal object image, largeImage;
    public ImageSource Image { get => (ImageSource)image; set => image = value; }
    public ImageSource LargeImage { get => (ImageSource)largeImage; set => largeImage = value; }
}
