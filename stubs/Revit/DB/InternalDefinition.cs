// Stands in for Revit's API: Autodesk.Revit.DB.InternalDefinition.
namespace Autodesk.Revit.DB;

public class InternalDefinition : Definition
{
    public InternalDefinition(string name, BuiltInParameter builtInParameter, ParameterType parameterType = ParameterType.Text) : base(name, parameterType) { BuiltInParameter = builtInParameter; }
    public BuiltInParameter BuiltInParameter { get; }
}
