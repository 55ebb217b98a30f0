// Stands in for Revit's API: Autodesk.Revit.DB.UnitType.
namespace Autodesk.Revit.DB;

public enum UnitType
{
    UT_Undefined = -2
}
