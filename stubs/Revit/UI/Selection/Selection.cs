// Stands in for Revit's API: Autodesk.Revit.UI.Selection.Selection.
namespace Autodesk.Revit.UI.Selection;

public class Selection { }
