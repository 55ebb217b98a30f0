using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;

namespace Melvemex.Revit.Utils.ExtendedData
{
    /// <summary>
    /// Key/value data stored on an element, and a record with it. Numbers are kept as invariant
    /// text.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExtendedData
    {
        [DataMember]
        public Dictionary<string, string> Data { get; set; } = new Dictionary<string, string>();

        [DataMember]
        public Melvemex.Shared.General.TransferLayer.DTO DTO { get; set; }

        public string this[string key]
        {
            get { return GetValue(key); }
            set { Data[key] = value; }
        }

        public bool ContainsKey(string key)
        {
            return Data.ContainsKey(key);
        }

        public string GetValue(string key)
        {
            Data.TryGetValue(key, out string value);
            return value;
        }

        public string ReadAsString(string key)
        {
            return GetValue(key);
        }

        public int ReadAsInt(string key)
        {
            return int.Parse(GetValue(key), CultureInfo.InvariantCulture);
        }

        public double ReadAsDouble(string key)
        {
            return double.Parse(GetValue(key), CultureInfo.InvariantCulture);
        }

        public void WriteAsString(string key, string value)
        {
            Data[key] = value;
        }

        public void WriteAsInt(string key, int value)
        {
            Data[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public void WriteAsDouble(string key, double value)
        {
            Data[key] = value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The id stored under the key as integer text; InvalidElementId when there is none.
        /// </summary>
        public ElementId GetElementId(string key)
        {
            return int.TryParse(GetValue(key), out int id) ? new ElementId(id) : ElementId.InvalidElementId;
        }

        /// <summary>
        /// The ids stored under the key as comma-separated integer text.
        /// </summary>
        public IEnumerable<ElementId> GetElementIds(string key)
        {
            string value = GetValue(key);
            if (string.IsNullOrEmpty(value))
            {
                return Enumerable.Empty<ElementId>();
            }
            return value.Split(',').Select(item => new ElementId(int.Parse(item, CultureInfo.InvariantCulture))).ToList();
        }
    }
}
