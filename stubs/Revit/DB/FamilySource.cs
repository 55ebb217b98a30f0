// Stands in for Revit's API: Autodesk.Revit.DB.FamilySource.
namespace Autodesk.Revit.DB;

public enum FamilySource
{
    Family = 0
}
