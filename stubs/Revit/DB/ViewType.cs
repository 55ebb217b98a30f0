// Stands in for Revit's API: Autodesk.Revit.DB.ViewType.
namespace Autodesk.Revit.DB;

public enum ViewType
{
    FloorPlan = 1,
    CeilingPlan = 2,
    Elevation = 3,
    ThreeD = 4,
    DraftingView = 10,
    Legend = 11,
    Section = 117
}
