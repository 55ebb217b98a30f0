// Stands in for Revit's API: Autodesk.Revit.DB.NurbSpline.
namespace Autodesk.Revit.DB;

public class NurbSpline : Curve { }
