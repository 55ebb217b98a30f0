// Stands in for Revit's API: Autodesk.Revit.DB.LocationPoint.
namespace Autodesk.Revit.DB;

public class LocationPoint : Location { }
