// Stands in for Revit's API: Autodesk.Revit.UI.Selection.ISelectionFilter.
namespace Autodesk.Revit.UI.Selection;

public interface ISelectionFilter { }
