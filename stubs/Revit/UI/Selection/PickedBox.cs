// Stands in for Revit's API: Autodesk.Revit.UI.Selection.PickedBox.
namespace Autodesk.Revit.UI.Selection;

public class PickedBox { }
