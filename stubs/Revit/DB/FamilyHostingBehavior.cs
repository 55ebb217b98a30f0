// Stands in for Revit's API: Autodesk.Revit.DB.FamilyHostingBehavior.
namespace Autodesk.Revit.DB;

public enum FamilyHostingBehavior
{
    None = 0,
    Face = 5
}
