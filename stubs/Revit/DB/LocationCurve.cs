// Stands in for Revit's API: Autodesk.Revit.DB.LocationCurve.
namespace Autodesk.Revit.DB;

public class LocationCurve : Location { }
