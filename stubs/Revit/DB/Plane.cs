// Stands in for Revit's API: Autodesk.Revit.DB.Plane.
namespace Autodesk.Revit.DB;

public class Plane { }
