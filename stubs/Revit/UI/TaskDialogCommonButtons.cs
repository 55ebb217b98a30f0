// Stands in for Revit's API: Autodesk.Revit.UI.TaskDialogCommonButtons.
namespace Autodesk.Revit.UI;

public enum TaskDialogCommonButtons
{
    Ok = 1,
    Yes = 2,
    No = 4,
    Close = 32
}
