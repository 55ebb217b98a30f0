// Stands in for Revit's API: Autodesk.Revit.DB.SetComparisonResult.
namespace Autodesk.Revit.DB;

public enum SetComparisonResult
{
    Overlap = 8,
    Disjoint = 16,
    BothEmpty = 256
}
