// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.Field.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage;

public class Field
{
    internal Field(string fieldName, Type valueType) { FieldName = fieldName; ValueType = valueType; }
    public string FieldName { get; }
    public Type ValueType { get; }
    public Schema Schema { get; internal set; }
    public UnitType UnitType => UnitType.UT_Undefined;
    public ForgeTypeId GetSpecTypeId() => new ForgeTypeId();
}
