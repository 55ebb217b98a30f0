// Stands in for Revit's API: Autodesk.Revit.DB.BuiltInFailures.
namespace Autodesk.Revit.DB;

public class BuiltInFailures { }
