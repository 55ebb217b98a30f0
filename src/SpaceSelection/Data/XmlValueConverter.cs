/*
 * Reads and writes typed values kept in a "Value" attribute of XML elements, finding an element by
 * name case-insensitively among a sequence of sibling elements. Getters return null when the
 * element is absent. The int, long, bool and enum getters assert that the attribute is present,
 * non-empty and parses, while the double and DateTime getters return null on bad text. The Create
 * methods build elements of the same shape, and return null instead of an element when a value
 * equals the configured undefined marker or is zero or empty, so callers must handle a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Assertions;

using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace SpaceSelection.Data
{
    public class XmlValueConverter
    {
        /// <summary>
        /// A null marker means no undefined value is configured, so the skip-undefined checks in
        /// the Create methods never fire.
        /// </summary>
        private readonly int? undefinedInt;
        private readonly double? undefinedDouble;
        private string undefinedValue;

        public XmlValueConverter(string pstrUndefinedValue, int pintUndefinedValue, double pdblUndefinedValue)
        {
            UndefinedValue = pstrUndefinedValue;
            undefinedInt = pintUndefinedValue;
            undefinedDouble = pdblUndefinedValue;
        }

        /// <summary>
        /// With every marker null, the skip-undefined flags have no effect and only the zero or
        /// empty checks can suppress an element.
        /// </summary>
        public XmlValueConverter()
        {
            UndefinedValue = null;
            undefinedInt = null;
            undefinedDouble = null;
        }

        protected string UndefinedValue { get => undefinedValue; set => undefinedValue = value; }

        public XElement GetElement(string pstrName, IEnumerable<XElement> pvarElements)
        {
            // Matching uses Name.ToString(), which writes a namespaced name as "{namespace}local",
            // so a bare name finds only elements with no namespace; the first match in sequence
            // order wins.
            return pvarElements.FirstOrDefault(item => string.Equals(item.Name.ToString(), pstrName, StringComparison.OrdinalIgnoreCase));
        }

        public List<XElement> GetElements(string pstrName, IEnumerable<XElement> pvarElements)
        {
            return pvarElements.Where(item => string.Equals(item.Name.ToString(), pstrName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public bool ContainsElement(string pstrName, IEnumerable<XElement> pvarElements)
        {
            return GetElement(pstrName, pvarElements) != null;
        }

        /// <summary>
        /// Unlike element names, the "Value" attribute name is matched case-sensitively; the
        /// element, the attribute and a non-empty value are all asserted.
        /// </summary>
        private string GetRequiredValue(XElement pvarElement, IEnumerable<XElement> pvarElements)
        {
            Assert.NotNull(pvarElement);

            XAttribute attribut = pvarElement.Attribute("Value");

            Assert.NotNull(attribut);
            Assert.False(string.IsNullOrEmpty(attribut.Value));

            return attribut.Value;
        }

        public string GetValue(XElement pvarElement)
        {
            // A null element or a missing attribute yields null rather than throwing.
            return pvarElement?.Attribute("Value")?.Value;
        }

        public string GetValue(string pstrName, IEnumerable<XElement> pvarElements)
        {
            var nvarValue = (string)null;
            var nvarElement = GetElement(pstrName, pvarElements);

            if (nvarElement != null)
                nvarValue = GetValue(nvarElement);

            return nvarValue;
        }

        /// <summary>
        /// Each name is looked up again case-insensitively, so the first element of that name
        /// supplies the value. Two elements whose names differ only in case both resolve to the
        /// first one. Dictionary keys here are case-sensitive, and a repeated name simply sets its
        /// key again to the same value.
        /// </summary>
        public Dictionary<string, string> GetValues(IEnumerable<XElement> pvarElements)
        {
            Dictionary<string, string> nvarResult = new Dictionary<string, string>();

            foreach (var nvarElement in pvarElements)
            {
                var nvarValue = GetValue(nvarElement.Name.ToString(), pvarElements);

                // Null or empty values are left out, so a name without a usable Value attribute
                // gets no key.
                if (!string.IsNullOrEmpty(nvarValue))
                    nvarResult[nvarElement.Name.ToString()] = nvarValue;
            }

            return nvarResult;
        }

        public int? GetInt(string pstrName, IEnumerable<XElement> pvarElements)
        {
            int? nvarResult = null;
            var nvarElement = GetElement(pstrName, pvarElements);

            if (nvarElement != null)
            {
                // A missing element gives null, but a present element whose value is missing,
                // empty or not an int fails the assertion; parsing uses the current culture.
                Assert.True(int.TryParse(GetRequiredValue(nvarElement, pvarElements), out int nvarValue));
                nvarResult = nvarValue;
            }

            return nvarResult;
        }

        public long? GetLong(string pstrName, IEnumerable<XElement> pvarElements)
        {
            long? nvarResult = null;
            var nvarElement = GetElement(pstrName, pvarElements);

            if (nvarElement != null)
            {
                Assert.True(long.TryParse(GetRequiredValue(nvarElement, pvarElements), out long nvarValue));
                nvarResult = nvarValue;
            }

            return nvarResult;
        }

        public double? GetDouble(string pstrName, IEnumerable<XElement> pvarElements)
        {
            return GetDouble(GetElement(pstrName, pvarElements));
        }

        public double? GetDouble(XElement pvarElement)
        {
            double? nvarResult = null;

            if (pvarElement != null)
            {
                // NumberStyles.Any with the invariant culture accepts thousands separators and a
                // decimal point, so "1,234.5" becomes 1234.5; unparsable text returns null instead
                // of asserting.
                if (double.TryParse(GetValue(pvarElement), global::System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double nvarValue))
                    nvarResult = nvarValue;
            }

            return nvarResult;
        }

        public bool? GetBool(string pstrName, IEnumerable<XElement> pvarElements)
        {
            bool? nvarResult = null;
            var nvarElement = GetElement(pstrName, pvarElements);

            if (nvarElement != null)
            {
                Assert.True(bool.TryParse(GetRequiredValue(nvarElement, pvarElements), out bool nvarValue));
                nvarResult = nvarValue;
            }

            return nvarResult;
        }

        public DateTime? GetDateTime(string pstrName, IEnumerable<XElement> pvarElements)
        {
            return GetDateTime(GetElement(pstrName, pvarElements));
        }

        public DateTime? GetDateTime(XElement pvarElement)
        {
            if (pvarElement != null)
            {
                // Parsed with the invariant culture; unparsable or missing values give null.
                if (DateTime.TryParse(GetValue(pvarElement), System.Globalization.CultureInfo.InvariantCulture, global::System.Globalization.DateTimeStyles.None, out DateTime result))
                    return result;
            }

            return null;
        }

        public bool TryGetEnum<TEnum>(string pstrName, IEnumerable<XElement> pvarElements, out TEnum pvarValue) where TEnum : struct
        {
            var nvarResult = false;

            // Set first so that a false return leaves the zero value of TEnum in the out
            // parameter.
            pvarValue = new TEnum();

            var nvarElement = GetElement(pstrName, pvarElements);

            if (nvarElement != null)
            {
                // Enum.TryParse here is case-sensitive and also accepts numeric text, so a number
                // outside the enum's named values still parses.
                Assert.True(Enum.TryParse<TEnum>(GetRequiredValue(nvarElement, pvarElements), out pvarValue));
                nvarResult = true;
            }

            return nvarResult;
        }

        public string GetAttributeValue(string pstrAttributeName, XElement pvarElement)
        {
            string nvarValue = null;

            if (pvarElement != null)
            {
                // The string is converted to an XName for the comparison, so the attribute name
                // must match exactly, including case.
                nvarValue = pvarElement.Attributes().FirstOrDefault(item => item.Name == pstrAttributeName)?.Value;
            }

            return nvarValue;
        }

        public XElement CreateElement(string pstrName, string pstrValue)
        {
            Assert.False(string.IsNullOrEmpty(pstrName));
            Assert.False(string.IsNullOrEmpty(pstrValue));

            return new XElement(pstrName, new XAttribute("Value", pstrValue));
        }

        public XElement CreateIntElement(string pstrName, int pintValue, bool pvarSkipUndefined = true, bool pvarOnlyWhenNotZero = false)
        {
            // The int is widened to long so both share the undefinedInt check.
            return CreateLongElement(pstrName, pintValue, pvarSkipUndefined, pvarOnlyWhenNotZero);
        }

        public XElement CreateLongElement(string pstrName, long plngValue, bool pvarSkipUndefined = true, bool pvarOnlyWhenNotZero = false)
        {
            // Example: with undefinedInt -1, CreateIntElement("Count", -1) returns null, while
            // passing false for pvarSkipUndefined writes Value="-1".
            if (pvarSkipUndefined && undefinedInt != null && plngValue == undefinedInt.Value)
                return null;

            if (pvarOnlyWhenNotZero && plngValue == 0)
                return null;

            return CreateElement(pstrName, plngValue.ToString());
        }

        public XElement CreateDoubleElement(string pstrName, double pdblValue, bool pvarSkipUndefined = true, bool pvarOnlyWhenNotZero = false)
        {
            if (pvarSkipUndefined && undefinedDouble != null && pdblValue.NearlyEquals(undefinedDouble.Value))
                return null;

            // Zero is tested with NearlyEquals as well, so a value that NearlyEquals treats as
            // zero is also skipped.
            if (pvarOnlyWhenNotZero && pdblValue.NearlyEquals(0))
                return null;

            // Invariant formatting writes 2.5 as "2.5", the form GetDouble parses back.
            return CreateElement(pstrName, pdblValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public XElement CreateStringElement(string pstrName, string pstrValue, bool pvarSkipUndefined = false, bool pvarOnlyWhenNotEmpty = true)
        {
            // With the defaults only the emptiness check applies, so null or "" returns null; the
            // undefined marker is compared only when pvarSkipUndefined is true.
            if ((pvarSkipUndefined && UndefinedValue != null && pstrValue.Equals(UndefinedValue)) || pvarOnlyWhenNotEmpty && string.IsNullOrEmpty(pstrValue))
                return null;

            // This branch skips CreateElement's non-empty value assertion, so an empty string can
            // be written as Value="".
            if (!pvarOnlyWhenNotEmpty)
            {
                Assert.False(string.IsNullOrEmpty(pstrName));

                return new XElement(pstrName, new XAttribute("Value", pstrValue));
            }

            return CreateElement(pstrName, pstrValue);
        }
    }
}
