// Stands in for Revit's API: Autodesk.Revit.DB.Face.
namespace Autodesk.Revit.DB;

public class Face { }
