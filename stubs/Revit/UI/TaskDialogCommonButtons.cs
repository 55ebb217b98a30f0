// Stands in for Revit's API: Autodesk.Revit.UI.TaskDialogCommonButtons.
namespace Autodesk.Revit.UI;

public enum TaskDialogCommonButtons
{
    None = 0,
    Ok = 1,
    Yes = 2,
    No = 4,
    Cancel = 8,
    Retry = 16,
    Close = 32
}
