// Stands in for Revit's API: Autodesk.Revit.DB.CurveLoop.
namespace Autodesk.Revit.DB;

public class CurveLoop { }
