// Stands in for Revit's API: Autodesk.Revit.DB.Solid.
namespace Autodesk.Revit.DB;

public class Solid { }
