// Stands in for Revit's API: Autodesk.Revit.UI.TaskDialog.
namespace Autodesk.Revit.UI;

public class TaskDialog { }
