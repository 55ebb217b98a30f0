// Stands in for Revit's API: Autodesk.Revit.DB.Line.
namespace Autodesk.Revit.DB;

public class Line : Curve { }
