// Stands in for Revit's API: Autodesk.Revit.DB.Binding.
namespace Autodesk.Revit.DB;

public abstract class Binding { }
