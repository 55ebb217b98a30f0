// Stands in for Revit's API: Autodesk.Revit.UI.Selection.PickBoxStyle.
namespace Autodesk.Revit.UI.Selection;

public enum PickBoxStyle
{
    Crossing = 0
}
