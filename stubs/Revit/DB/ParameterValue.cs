// Stands in for Revit's API: Autodesk.Revit.DB.ParameterValue.
namespace Autodesk.Revit.DB;

public abstract class ParameterValue { }
