// Stands in for Revit's API: Autodesk.Revit.UI.Selection.ObjectSnapTypes.
namespace Autodesk.Revit.UI.Selection;

public enum ObjectSnapTypes {  }
