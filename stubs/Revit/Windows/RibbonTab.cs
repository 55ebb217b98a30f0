// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonTab.
namespace Autodesk.Windows;

public class RibbonTab
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Title { get; set; }
    public string AutomationName { get; set; }
    public bool IsVisible { get; set; } = true;
    public System.Collections.ObjectModel.ObservableCollection<RibbonPanel> Panels { get; } = new System.Collections.ObjectModel.ObservableCollection<RibbonPanel>();
}
