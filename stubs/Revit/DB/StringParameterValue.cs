// Stands in for Revit's API: Autodesk.Revit.DB.StringParameterValue.
namespace Autodesk.Revit.DB;

public class StringParameterValue : ParameterValue
{
    public StringParameterValue(string value) { Value = value; }
    public string Value { get; set; }
}
