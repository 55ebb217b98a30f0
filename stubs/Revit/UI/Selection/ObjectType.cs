// Stands in for Revit's API: Autodesk.Revit.UI.Selection.ObjectType.
namespace Autodesk.Revit.UI.Selection;

public enum ObjectType
{
    Element = 1,
    PointOnElement = 2
}
