// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage;

public class SchemaBuilder
{
    readonly Guid guid;
    readonly List<Field> fields = new List<Field>();
    string name, vendorId;
    AccessLevel read = AccessLevel.Public, write = AccessLevel.Public;

    public SchemaBuilder(Guid guid) { this.guid = guid; }

    public SchemaBuilder SetSchemaName(string schemaName) { name = schemaName; return this; }
    public SchemaBuilder SetVendorId(string vendorId) { this.vendorId = vendorId; return this; }
    public SchemaBuilder SetReadAccessLevel(AccessLevel level) { read = level; return this; }
    public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { write = level; return this; }

    public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
    {
        var field = new Field(fieldName, fieldType);
        fields.Add(field);
        return new FieldBuilder();
    }

    public Schema Finish()
    {
        if (Schema.Lookup(guid) != null) throw new Exceptions.InvalidOperationException("A schema with this GUID exists.");
        return new Schema(guid, name, vendorId, fields) { ReadAccessLevel = read, WriteAccessLevel = write };
    }
}
