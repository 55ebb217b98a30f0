// Stands in for Revit's API: Autodesk.Revit.DB.UnitSymbolType.
namespace Autodesk.Revit.DB;

public enum UnitSymbolType
{
    UST_NONE = 0
}
