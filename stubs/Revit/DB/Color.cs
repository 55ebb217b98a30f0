// Stands in for Revit's API: Autodesk.Revit.DB.Color.
namespace Autodesk.Revit.DB;

public class Color { }
