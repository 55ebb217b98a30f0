// Stands in for Revit's API (AdWindows): Autodesk.Windows.RibbonControl.
using System.Collections.ObjectModel;

namespace Autodesk.Windows;

public class RibbonControl
{
    public ObservableCollection<RibbonTab> Tabs { get; } = new ObservableCollection<RibbonTab>();
    public RibbonTab ActiveTab { get; set; }
}
