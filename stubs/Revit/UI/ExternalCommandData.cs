// Stands in for Revit's API: Autodesk.Revit.UI.ExternalCommandData.
namespace Autodesk.Revit.UI;

public class ExternalCommandData
{
    public ExternalCommandData(UIApplication application) { Application = application; }
    public UIApplication Application { get; }
}
