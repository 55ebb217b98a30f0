// Stands in for Revit's API: Autodesk.Revit.DB.Transform.
namespace Autodesk.Revit.DB;

public class Transform { }
