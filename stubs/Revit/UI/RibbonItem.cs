// Stands in for Revit's API: Autodesk.Revit.UI.RibbonItem.
namespace Autodesk.Revit.UI;

public abstract class RibbonItem
{
    protected RibbonItem(RibbonItemData data)
    {
        Name = data.Name;
        ItemText = data.Text;
        ToolTip = data.ToolTip;
        Host = new Autodesk.Windows.RibbonItem { Id = data.Name, Text = data.Text, AutomationName = data.Name };
    }

    internal Autodesk.Windows.RibbonItem Host { get; }
    public string Name { get; }
    public string ItemText { get; set; }
    public string ToolTip { get; set; }
    public bool Visible { get; set; } = true;
    public bool Enabled { get; set; } = true;
}
