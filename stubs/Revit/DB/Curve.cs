// Stands in for Revit's API: Autodesk.Revit.DB.Curve.
namespace Autodesk.Revit.DB;

public class Curve { }
