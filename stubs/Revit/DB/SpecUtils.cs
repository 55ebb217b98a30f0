// Stands in for Revit's API: Autodesk.Revit.DB.SpecUtils.
namespace Autodesk.Revit.DB;

public static class SpecUtils
{
    public static bool IsValidDataType(ForgeTypeId dataType) => UnitUtils.IsSpec(dataType);
}
