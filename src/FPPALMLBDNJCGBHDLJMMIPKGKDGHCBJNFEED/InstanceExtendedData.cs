/*
 * Keeps a family instance's extended data field in memory as named values plus an ordered list of
 * key/value pairs, and writes them back to that same field. Read surrounds the stored text with
 * two fixed strings, parses the result as one XML element and sorts its child elements by name.
 * Children matching the pair element name become pairs. All other children become named values,
 * each holding either an attribute's text or the element's child list. The getters, SetValue and
 * AddPair work only on this in-memory state, and Write turns it back into XML inside the given
 * transaction. Any changes made before Read are lost when it clears the collections.
 */
using CALVARA;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using System;
using System.Collections.Generic;
using System.Linq;
using RvtCSBasic.General;
using System.Xml.Linq;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using APFILEPPIMGICFOLADIIGNGEAFOECHLNDNOP;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class InstanceExtendedData
    {
        private readonly Autodesk.Revit.DB.FamilyInstance familyInstance;

        /// <summary>
        /// Each entry holds either a string or a List&lt;XElement&gt;, keyed by element name; the
        /// getters tell the two apart by type.
        /// </summary>
        private Dictionary<string, object> values;
        /// <summary>
        /// Kept in read order; duplicate keys are allowed, unlike in values.
        /// </summary>
        private List<KeyValuePair<string, string>> pairs;

        public InstanceExtendedData(Autodesk.Revit.DB.FamilyInstance instance)
        {
            values = new Dictionary<string, object>();
            pairs = new List<KeyValuePair<string, string>>();

            Require.NotNull(instance, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203352));
            this.familyInstance = instance;
        }

        public void Read()
        {
            values.Clear();
            pairs.Clear();

            XmlValueHelper xmlHelper = new XmlValueHelper();
            // A missing field counts as empty text, so the parsed element has no children and both
            // collections stay empty. Pair elements are matched by name, ignoring case.
            PartitionResult<XElement> partition = IEnumerableExtensions.Partition(XElement.Parse(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197780) + (familyInstance.ReadExtendedDataField(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203076)) ?? string.Empty) + IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197796)).Elements().ToList(), item => string.Equals(item.Name.ToString(), IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203174), StringComparison.OrdinalIgnoreCase));
            // Read clears both the values and the pairs, so reading again on the same object
            // replaces what was read before.
            foreach (XElement pairElement in partition.True)
            {
                XElement element = xmlHelper.FindElement(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181636), pairElement.Elements());
                // Every pair must have a key child. The value child is optional, and a pair
                // without one is stored with a null value.
                Require.NotNull(element, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203384));

                string key = xmlHelper.GetValue(element);
                element = xmlHelper.FindElement(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199498), pairElement.Elements());
                string value = element != null ? xmlHelper.GetValue(element) : null;

                pairs.Add(new KeyValuePair<string, string>(key, value));
            }

            foreach (XElement valueElement in partition.False)
            {
                XAttribute attribute = valueElement.Attribute(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13382));
                // With the attribute present, the value is its text; without it, the value is the
                // child list, which may be empty.
                object value = attribute == null ? (object)valueElement.Elements().ToList() : attribute.Value;

                // Dictionary.Add throws on a repeated name, so two non-pair elements with the same
                // name make Read fail part way through.
                values.Add(valueElement.Name.ToString(), value);
            }
        }

        public string GetString(string name)
        {
            Require.NotNull(name, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197814));

            object value = null;
            values.TryGetValue(name, out value);
            // Returns null when the name is absent or when the stored value is a child list rather
            // than a string.
            return value as string;
        }

        public double? GetDouble(string name)
        {
            Require.NotNull(name, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197814));

            var value = GetString(name);
            if (!string.IsNullOrEmpty(value))
            {
                // Uses the invariant culture, so "3.5" parses to 3.5 on any machine. Text that is
                // not a number throws a FormatException instead of returning null.
                return double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return null;
        }
        public DateTime? GetDateTime(string name)
        {
            Require.NotNull(name, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197814));
            var value = GetString(name);
            if (!string.IsNullOrEmpty(value))
            {
                return DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return null;
        }

        public List<XElement> GetElements(string name)
        {
            Require.NotNull(name, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197814));

            object value = null;
            values.TryGetValue(name, out value);
            // Returns null when the name is absent or when the stored value is a string.
            return value as List<XElement>;
        }

        public KeyValuePair<string, string> GetPair(int index)
        {
            // index must lie in the range 0 to GetPairCount() - 1.
            Require.True(index >= 0 && index < pairs.Count);
            return pairs[index];
        }

        public int GetPairCount()
        {
            return pairs.Count;
        }

        public string GetPrimaryValue()
        {
            return GetString(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199530));
        }

        public bool HasValue(string name)
        {
            return values.ContainsKey(name);
        }

        public void Write(NewTransaction newTransaction)
        {
            XmlValueHelper xmlHelper = new XmlValueHelper();
            List<XElement> elements = new List<XElement>();

            foreach (KeyValuePair<string, string> pair in pairs)
            {
                XElement pairElement = new XElement(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203174));
                pairElement.Add(xmlHelper.CreateElement(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181636), pair.Key, false, true));
                pairElement.Add(xmlHelper.CreateElement(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(199498), pair.Value, false, true));
                elements.Add(pairElement);
            }

            // The output order is pairs first, then string values, then child-list values,
            // whatever order they had when read.
            elements.AddRange(values
                .Where(pair => pair.Value is string)
                .Select(pair => xmlHelper.CreateElement(pair.Key, pair.Value as string, false, true)));
            elements.AddRange(values
                .Where(pair => pair.Value is List<XElement>)
                .Select(pair =>
                {
                    object[] children = (pair.Value as List<XElement>).ToArray();
                    return new XElement(pair.Key, children);
                }));

            // Any null result from CreateElement is dropped. The elements are joined by newlines
            // without a wrapper; Read adds its fixed strings back when parsing.
            string content = string.Join(Environment.NewLine, elements
                .Where(item => item != null)
                .Select(item => item.ToString()));

            familyInstance.StoreExtendedDataField(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(203076), content, newTransaction);
        }

        public void SetValue(string name, string value)
        {
            Require.NotNull(name);
            // A null or empty value is ignored, so it neither clears nor replaces an existing
            // entry for the name.
            if (!string.IsNullOrEmpty(value))
            {
                values[name] = value;
            }
        }

        public void SetValue(string name, double value)
        {
            // Formats with the invariant culture, for example 2.5 becomes "2.5", matching the
            // culture GetDouble parses with.
            values[name] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void SetValue(string name, DateTime value)
        {
            // Formats with the invariant culture so that GetDateTime, which parses with the same
            // culture, can read it back.
            values[name] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void SetValue(string name, List<XElement> value)
        {
            values[name] = value;
        }

        public void AddPair(string key, string value)
        {
            // Appends without checking for an existing key, so calling this twice with one key
            // stores two pairs.
            pairs.Add(new KeyValuePair<string, string>(key, value));
        }
    }
}
