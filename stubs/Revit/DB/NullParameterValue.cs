// Stands in for Revit's API: Autodesk.Revit.DB.NullParameterValue.
namespace Autodesk.Revit.DB;

public class NullParameterValue : ParameterValue { }
