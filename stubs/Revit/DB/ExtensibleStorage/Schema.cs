// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.Schema.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage;

public class Schema
{
    static readonly Dictionary<Guid, Schema> schemas = new Dictionary<Guid, Schema>();

    internal Schema(Guid guid, string name, string vendorId, IList<Field> fields)
    {
        GUID = guid; SchemaName = name; VendorId = vendorId; this.fields = fields;
        foreach (var field in fields) field.Schema = this;
        schemas[guid] = this;
    }

    readonly IList<Field> fields;
    public Guid GUID { get; }
    public string SchemaName { get; }
    public string VendorId { get; }
    public AccessLevel ReadAccessLevel { get; internal set; }
    public AccessLevel WriteAccessLevel { get; internal set; }
    public Field GetField(string name) => fields.FirstOrDefault(f => f.FieldName == name);

    public static Schema Lookup(Guid guid) => schemas.TryGetValue(guid, out var schema) ? schema : null;
}
