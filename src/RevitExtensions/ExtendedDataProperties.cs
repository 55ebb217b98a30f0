/*
 * Keeps an element's extended-data field in memory as a list of XML elements. Read loads and
 * parses the field, and Add appends entries. GetProperty looks entries up by name, and Write joins
 * them back into text and stores it in the element within a transaction. Nothing is loaded until
 * Read is called, so a new instance starts with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Parameter = Autodesk.Revit.DB.Parameter;

namespace RevitExtensions
{
    public class ExtendedDataProperties
    {
        private readonly Element element;

        private readonly string fieldName;

        private List<XElement> properties;

        public List<XElement> Properties
        {
            get
            {
                return properties;
            }
            private set
            {
                properties = value;
            }
        }

        public ExtendedDataProperties(Element element, string fieldName)
        {
            Properties = new List<XElement>();

            Contract.NotNull(element, nameof(element));
            Contract.NotNull(fieldName, nameof(fieldName));

            this.element = element;
            this.fieldName = fieldName;
        }

        public void Read()
        {
            // This clears the old list before it is replaced. If parsing then throws, Properties
            // is left empty, and outside holders of the old list also see it emptied.
            Properties.Clear();

            // The stored text is a series of sibling elements with no single root, so it is
            // wrapped in Root to parse. For example, "<A>1</A><B>2</B>" gives two properties.
            var root = XElement.Parse("<Root>" + element.ReadExtendedDataField(fieldName) + "</Root>");

            Properties = root.Elements().ToList();
        }

        public string GetProperty(string propertyName)
        {
            Contract.NotNull(propertyName, nameof(propertyName));

            // This returns the whole element as XML text, such as "<A>1</A>", not just its value.
            // It gives the first match when names repeat and null when there is none.
            return Properties.FirstOrDefault(item => item.Name == propertyName)?.ToString();
        }

        public void Write(NewTransaction newTransaction)
        {
            // Null entries, which Add(XElement) can insert, are skipped here. The newline-joined
            // output can be parsed again by Read.
            var data = string.Join(Environment.NewLine, Properties.Where(item => item != null).Select(item => item.ToString()));

            element.StoreExtendedDataField(fieldName, data, newTransaction);
        }

        public void Add(string strPropName, string strValue)
        {
            Contract.NotNull(strPropName);

            // Empty or null values are dropped silently, so no element is stored for them.
            if (string.IsNullOrEmpty(strValue)) return;

            Properties.Add(new XElement(strPropName, strValue));
        }

        public void Add(XElement xElement)
        {
            Properties.Add(xElement);
        }
    }
}
