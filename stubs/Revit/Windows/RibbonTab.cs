// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonTab.
using System.Collections.ObjectModel;

namespace Autodesk.Windows;

public class RibbonTab
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Title { get; set; }
    public string AutomationName { get; set; }
    public bool IsVisible { get; set; } = true;
    public ObservableCollection<RibbonPanel> Panels { get; } = new ObservableCollection<RibbonPanel>();
}
