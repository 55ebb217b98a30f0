// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonPanel.
namespace Autodesk.Windows;

public class RibbonPanel
{
    public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
    public bool IsVisible { get; set; } = true;
}
