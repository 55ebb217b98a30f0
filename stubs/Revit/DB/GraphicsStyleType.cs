// Stands in for Revit's API: Autodesk.Revit.DB.GraphicsStyleType.
namespace Autodesk.Revit.DB;

public enum GraphicsStyleType { Projection = 1 }
