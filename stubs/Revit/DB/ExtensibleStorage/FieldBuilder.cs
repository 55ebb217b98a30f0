// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder.
namespace Autodesk.Revit.DB.ExtensibleStorage;

public class FieldBuilder
{
    readonly Field field;
    internal FieldBuilder(Field field) { this.field = field; }
    public FieldBuilder SetDocumentation(string documentation) { field.Documentation = documentation; return this; }
    public FieldBuilder SetUnitType(UnitType unitType) { field.UnitType = unitType; return this; }
    public FieldBuilder SetSpec(ForgeTypeId spec) { field.Spec = spec; return this; }
}
