// Stands in for Revit's API: Autodesk.Revit.DB.ChangePriority.
namespace Autodesk.Revit.DB;

public enum ChangePriority { }
