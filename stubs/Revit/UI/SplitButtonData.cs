// Stands in for Revit's API: Autodesk.Revit.UI.SplitButtonData.
namespace Autodesk.Revit.UI;

public class SplitButtonData : ButtonData
{
    public SplitButtonData(string name, string text) : base(name, text) { }
}
