// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.Entity.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage;

public class Entity
{
    readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public Entity() { }
    public Entity(Schema schema) { Schema = schema; }
    public Entity(System.Guid guid) : this(Schema.Lookup(guid)) { }

    public Schema Schema { get; }
    public bool IsValid() => Schema != null;

    public FieldType Get<FieldType>(string fieldName) => Get<FieldType>(Field(fieldName));
    public FieldType Get<FieldType>(Field field) => values.TryGetValue(field.FieldName, out var value) ? (FieldType)value : default;
    public void Set<FieldType>(string fieldName, FieldType value) => Set(Field(fieldName), value);
    public void Set<FieldType>(Field field, FieldType value) => values[field.FieldName] = value;

    Field Field(string fieldName) => Schema?.GetField(fieldName) ?? throw new Exceptions.ArgumentException("No field " + fieldName);
}
