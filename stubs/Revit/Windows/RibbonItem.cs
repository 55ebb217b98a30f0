// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonItem.
using System.Windows.Media;

namespace Autodesk.Windows;

public class RibbonItem
{
    public string Id { get; set; }
    public ImageSource LargeImage { get; set; }
}
