// Stands in for Revit's API: Autodesk.Revit.DB.ModelPath.
namespace Autodesk.Revit.DB;

public class ModelPath
{
    internal ModelPath(string userVisiblePath) { UserVisiblePath = userVisiblePath; }
    internal string UserVisiblePath { get; }
    public bool Empty => string.IsNullOrEmpty(UserVisiblePath);
}
