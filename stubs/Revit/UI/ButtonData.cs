// Stands in for Revit's API: Autodesk.Revit.UI.ButtonData.
using System.Windows.Media;

namespace Autodesk.Revit.UI;

public abstract class ButtonData : RibbonItemData
{
    protected ButtonData(string name, string text) : base(name, text) { }
    public ImageSource Image { get; set; }
    public ImageSource LargeImage { get; set; }
}
