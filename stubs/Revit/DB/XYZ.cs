// Stands in for Revit's API: Autodesk.Revit.DB.XYZ.
namespace Autodesk.Revit.DB;

public class XYZ { }
