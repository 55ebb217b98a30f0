// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonPanelSource.
using System.Collections.ObjectModel;

namespace Autodesk.Windows;

public class RibbonPanelSource
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string AutomationName { get; set; }
    public ObservableCollection<RibbonItem> Items { get; } = new ObservableCollection<RibbonItem>();
}
