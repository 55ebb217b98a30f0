// Stands in for Revit's API: Autodesk.Revit.DB.DoubleParameterValue.
namespace Autodesk.Revit.DB;

public class DoubleParameterValue : ParameterValue
{
    public DoubleParameterValue(double value) { Value = value; }
    public double Value { get; set; }
}
