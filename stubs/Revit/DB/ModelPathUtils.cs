// Stands in for Revit's API: Autodesk.Revit.DB.ModelPathUtils.
namespace Autodesk.Revit.DB;

public static class ModelPathUtils
{
    public static ModelPath ConvertUserVisiblePathToModelPath(string path) => new ModelPath(path);
    public static string ConvertModelPathToUserVisiblePath(ModelPath path) => path.UserVisiblePath;
}
