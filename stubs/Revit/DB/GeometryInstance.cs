// Stands in for Revit's API: Autodesk.Revit.DB.GeometryInstance.
namespace Autodesk.Revit.DB;

public class GeometryInstance { }
