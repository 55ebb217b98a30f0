// Stands in for Revit's API: Autodesk.Revit.DB.Location.
namespace Autodesk.Revit.DB;

public class Location { }
