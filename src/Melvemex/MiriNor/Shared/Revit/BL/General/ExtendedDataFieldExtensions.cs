using System;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Named text fields kept on an element in extensible storage: one schema with a single string
    /// field that holds all named fields of the element as XML.
    /// </summary>
    public static class ExtendedDataFieldExtensions
    {
        private static readonly Guid SchemaGuid = new Guid("dfa6083a-a5dc-4bb0-b9f6-8b333e450943");
        private const string StorageField = "Fields";

        /// <summary>
        /// Returns null when the element has no such field.
        /// </summary>
        public static string ReadExtendedDataField(this Element element, string fieldName)
        {
            Schema schema = Schema.Lookup(SchemaGuid);
            if (schema == null)
            {
                return null;
            }
            return FindField(ReadFields(element, schema), fieldName)?.Value;
        }

        public static bool HasExtendedDataField(this Element element, string fieldName)
        {
            return element.ReadExtendedDataField(fieldName) != null;
        }

        public static void StoreExtendedDataField(this Element element, string fieldName, string value, NewTransaction newTransaction)
        {
            Schema schema = GetSchema();
            XElement fields = ReadFields(element, schema);
            XElement field = FindField(fields, fieldName);
            if (field == null)
            {
                field = new XElement("Field", new XAttribute("Name", fieldName));
                fields.Add(field);
            }
            field.Value = value ?? string.Empty;
            var entity = new Entity(schema);
            entity.Set(StorageField, fields.ToString());
            TransactionHelper.Do(element.Document, newTransaction, () => element.SetEntity(entity));
        }

        /// <summary>
        /// Drops the field from the element's extended data; an element without it is left as it is.
        /// </summary>
        public static void RemoveExtendedDataField(this Element element, string fieldName)
        {
            Schema schema = Schema.Lookup(SchemaGuid);
            XElement fields = schema == null ? null : ReadFields(element, schema);
            XElement field = fields == null ? null : FindField(fields, fieldName);
            if (field != null)
            {
                field.Remove();
                var entity = new Entity(schema);
                entity.Set(StorageField, fields.ToString());
                element.SetEntity(entity);
            }
        }

        private static XElement ReadFields(Element element, Schema schema)
        {
            Entity entity = element.GetEntity(schema);
            string xml = entity.IsValid() ? entity.Get<string>(StorageField) : null;
            return string.IsNullOrEmpty(xml) ? new XElement(StorageField) : XElement.Parse(xml);
        }

        private static XElement FindField(XElement fields, string fieldName)
        {
            return fields.Elements("Field").FirstOrDefault(item => (string)item.Attribute("Name") == fieldName);
        }

        private static Schema GetSchema()
        {
            Schema schema = Schema.Lookup(SchemaGuid);
            if (schema == null)
            {
                var builder = new SchemaBuilder(SchemaGuid).SetSchemaName("ExtendedDataFields").SetReadAccessLevel(AccessLevel.Public).SetWriteAccessLevel(AccessLevel.Public);
                builder.AddSimpleField(StorageField, typeof(string));
                schema = builder.Finish();
            }
            return schema;
        }
    }
}
