// Stands in for Revit's API: Autodesk.Revit.UI.PushButtonData.
namespace Autodesk.Revit.UI;

public class PushButtonData : ButtonData
{
    public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
    {
        AssemblyName = assemblyName;
        ClassName = className;
    }

    public string AssemblyName { get; set; }
    public string ClassName { get; set; }
}
