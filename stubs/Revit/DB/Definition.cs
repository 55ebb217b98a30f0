// Stands in for Revit's API: Autodesk.Revit.DB.Definition.
namespace Autodesk.Revit.DB;

public abstract class Definition
{
    protected Definition(string name, ParameterType parameterType) { Name = name; ParameterType = parameterType; }
    public string Name { get; }
    public ParameterType ParameterType { get; }
    public UnitType UnitType { get; set; } = UnitType.UT_Undefined;
    public BuiltInParameterGroup ParameterGroup { get; set; } = BuiltInParameterGroup.INVALID;
    public ForgeTypeId GetSpecTypeId() => new ForgeTypeId("autodesk.spec:" + ParameterType);
    public ForgeTypeId GetDataType() => GetSpecTypeId();
}
