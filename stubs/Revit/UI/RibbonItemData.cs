// Stands in for Revit's API: Autodesk.Revit.UI.RibbonItemData.
namespace Autodesk.Revit.UI;

public abstract class RibbonItemData
{
    protected RibbonItemData(string name, string text) { Name = name; Text = text; }
    public string Name { get; set; }
    public string Text { get; set; }
    public string ToolTip { get; set; }
}
