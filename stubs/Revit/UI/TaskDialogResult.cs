// Stands in for Revit's API: Autodesk.Revit.UI.TaskDialogResult.
namespace Autodesk.Revit.UI;

public enum TaskDialogResult
{
    Ok = 1,
    Yes = 6,
    Close = 8
}
