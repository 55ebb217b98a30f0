// Stands in for Revit's API: Autodesk.Revit.DB.BoundingBoxXYZ.
namespace Autodesk.Revit.DB;

public class BoundingBoxXYZ { }
