// Stands in for Revit's API: Autodesk.Revit.DB.GeometryElement.
namespace Autodesk.Revit.DB;

public class GeometryElement { }
