// Stands in for Revit's API: Autodesk.Revit.DB.DoubleParameterValue.
namespace Autodesk.Revit.DB;

public class DoubleParameterValue : ParameterValue { }
