// Stands in for Revit's API: Autodesk.Revit.DB.Extrusion.
namespace Autodesk.Revit.DB;

public class Extrusion : Element { }
