using System.Xml.Linq;

namespace EsdProperties
{
    /// <summary>
    /// One property record of an EsdPropertyInfoCollection: its name and the view it belongs to,
    /// read and written straight in the record's XML element.
    /// </summary>
    public class EsdPropertyInfo
    {
        private readonly XElement element;

        public EsdPropertyInfo(XElement element)
        {
            this.element = element;
        }

        public XmlStringValue EsdName => new XmlStringValue(GetOrAdd("EsdName"));

        public XmlViewId EsdViewId => new XmlViewId(GetOrAdd("EsdViewId"));

        private XElement GetOrAdd(string name)
        {
            XElement child = element.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                element.Add(child);
            }
            return child;
        }
    }

    public class XmlStringValue
    {
        private readonly XElement element;

        public string Value
        {
            get
            {
                return element.Value;
            }
            set
            {
                element.Value = value ?? string.Empty;
            }
        }

        public XmlStringValue(XElement element)
        {
            this.element = element;
        }
    }
}
