// Stands in for Revit's API: Autodesk.Revit.DB.TagOrientation.
namespace Autodesk.Revit.DB;

public enum TagOrientation { Horizontal = 0, Vertical = 1 }
