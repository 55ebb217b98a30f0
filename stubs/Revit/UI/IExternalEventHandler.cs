// Stands in for Revit's API: Autodesk.Revit.UI.IExternalEventHandler.
namespace Autodesk.Revit.UI;

public interface IExternalEventHandler
{
    void Execute(UIApplication app);
    string GetName();
}
