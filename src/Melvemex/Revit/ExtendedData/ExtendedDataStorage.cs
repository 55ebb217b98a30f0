/*
 * Stores an ExtendedData object on a Revit element through extensible storage. The object is
 * written by a DataContractSerializer, compressed with Deflate, Base64-encoded and kept in the
 * single string field "json" of one schema. SetExtendedData runs that chain forward and attaches a
 * new entity to the element, and GetExtendedData reads the field back and runs the chain in
 * reverse. Both find the schema by its fixed GUID and build it only when Revit doesn't have it
 * yet, so reads and writes always share the same field layout.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Melvemex.Revit.ExtendedData
{
    public class ExtendedDataStorage : FDCFKDOHPLJMHANEBOLEJFMFDBNLBKIJOMFI.IExtendedDataAccessor
    {
        /// <summary>
        /// One serializer, built in the constructor for the ExtendedData type, serves both
        /// Serialize and Deserialize.
        /// </summary>
        private readonly DataContractSerializer serializer;

        public Melvemex.Revit.Utils.ExtendedData.ExtendedData GetExtendedData(Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            // Stays null, and is returned as null, when the element has no valid entity for this
            // schema or the stored string is null or empty.
            Melvemex.Revit.Utils.ExtendedData.ExtendedData extendedData = null;
            Schema schema = GetSchema();
            Entity entity = element.GetEntity(schema);
            if (entity.IsValid())
            {
                // The field holds Base64 text of deflated serializer output, as produced by
                // Serialize.
                string json = entity.Get<string>("json");
                if (!string.IsNullOrEmpty(json))
                {
                    extendedData = Deserialize(json);
                }
            }

            return extendedData;
        }

        public void SetExtendedData(Element element, Melvemex.Revit.Utils.ExtendedData.ExtendedData extendedData)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            if (extendedData == null)
            {
                throw new ArgumentNullException("extendedData");
            }

            // A fresh entity replaces any earlier entity of this schema on the element, so the
            // whole object is rewritten on every call.
            Entity entity = new Entity(GetSchema());
            string json = Serialize(extendedData);
            entity.Set("json", json);
            element.SetEntity(entity);
        }

        private static Schema CreateSchema()
        {
            SchemaBuilder schemaBuilder = new SchemaBuilder(new Guid("4D2FB11C-8724-4B1B-9B89-5F4FD9ED0B9C"))
                .SetVendorId("Melvemex")
                .SetSchemaName("ExtendedData")
                .SetReadAccessLevel(AccessLevel.Public)
                .SetWriteAccessLevel(AccessLevel.Public);
            schemaBuilder.AddSimpleField("json", typeof(string));
            return schemaBuilder.Finish();
        }

        private Melvemex.Revit.Utils.ExtendedData.ExtendedData Deserialize(string data)
        {
            // Reverses Serialize in the opposite order: Base64 to bytes, inflate, then read the
            // object; a string not produced by Serialize fails here with a format or
            // deserialization exception.
            using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(data)))
            using (DeflateStream stream = new DeflateStream(memoryStream, CompressionMode.Decompress))
            {
                return (Melvemex.Revit.Utils.ExtendedData.ExtendedData)serializer.ReadObject(stream);
            }
        }

        private static Schema GetSchema()
        {
            // Lookup returns null when the schema is not yet known in this session; CreateSchema
            // then registers it under the same GUID, so later lookups find it.
            Schema schema = Schema.Lookup(new Guid("4D2FB11C-8724-4B1B-9B89-5F4FD9ED0B9C"));
            if (schema == null)
            {
                schema = CreateSchema();
            }

            return schema;
        }

        private string Serialize(Melvemex.Revit.Utils.ExtendedData.ExtendedData extendedData)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serializer.WriteObject((Stream)memoryStream, extendedData);
                using (MemoryStream memoryStream2 = new MemoryStream())
                {
                    // The deflate stream must be disposed before memoryStream2 is read, because
                    // disposing writes the final compressed block; reading earlier would give
                    // truncated data.
                    using (DeflateStream deflateStream = new DeflateStream(memoryStream2, CompressionMode.Compress))
                    {
                        byte[] array = memoryStream.ToArray();
                        deflateStream.Write(array, 0, array.Length);
                    }

                    return Convert.ToBase64String(memoryStream2.ToArray());
                }
            }
        }

        public ExtendedDataStorage()
        {
            RuntimeGuard.Instance.Initialize();
            serializer = new DataContractSerializer(typeof(Melvemex.Revit.Utils.ExtendedData.ExtendedData));
        }
    }
}
