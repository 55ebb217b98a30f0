using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace APFILEPPIMGICFOLADIIGNGEAFOECHLNDNOP
{
    /// <summary>
    /// Reads and writes named values as XML elements; a value is kept in the element's value
    /// attribute, or as its text.
    /// </summary>
    public class XmlValueHelper
    {
        private static string ValueAttribute => CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13382);

        /// <summary>
        /// The first of the elements with the name, or null.
        /// </summary>
        public XElement FindElement(string name, IEnumerable<XElement> elements)
        {
            return elements.FirstOrDefault(item => item.Name.ToString() == name);
        }

        public string GetValue(XElement element)
        {
            return element.Attribute(ValueAttribute)?.Value ?? element.Value;
        }

        /// <summary>
        /// Null for a null value unless writeNull is set.
        /// </summary>
        public XElement CreateElement(string name, string value, bool writeNull, bool asAttribute)
        {
            if (value == null && !writeNull)
            {
                return null;
            }
            return asAttribute ? new XElement(name, new XAttribute(ValueAttribute, value ?? string.Empty)) : new XElement(name, value);
        }
    }
}
