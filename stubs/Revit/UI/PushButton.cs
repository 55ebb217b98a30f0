// Stands in for Revit's API: Autodesk.Revit.UI.PushButton.
namespace Autodesk.Revit.UI;

public class PushButton : RibbonButton
{
    public PushButton(PushButtonData data) : base(data) { AssemblyName = data.AssemblyName; ClassName = data.ClassName; }
    public string AssemblyName { get; set; }
    public string ClassName { get; set; }
}
