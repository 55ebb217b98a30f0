// Stands in for Revit's API: Autodesk.Revit.DB.ViewDetailLevel.
namespace Autodesk.Revit.DB;

public enum ViewDetailLevel { Undefined = 0, Coarse = 1, Medium = 2 }
