// Stands in for Revit's API: Autodesk.Revit.DB.ElementIdParameterValue.
namespace Autodesk.Revit.DB;

public class ElementIdParameterValue : ParameterValue
{
    public ElementIdParameterValue(ElementId value) { Value = value; }
    public ElementId Value { get; set; }
}
