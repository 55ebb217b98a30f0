// Stands in for Revit's API: Autodesk.Revit.DB.LabelUtils.
namespace Autodesk.Revit.DB;

public static class LabelUtils
{
    public static string GetLabelFor(BuiltInParameter parameter) => parameter.ToString();
    public static string GetLabelFor(BuiltInCategory category) => category.ToString().Replace("OST_", "");
}
