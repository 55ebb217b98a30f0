/*
 * Loads an XML settings file once in the constructor and answers lookups against it with XPath. A
 * path-shaped key is split in two: GetNodePath turns its folder part into a descendant XPath, and
 * GetAttributeName takes its last segment, which GetValue reads as an attribute of the first
 * matching element. GetChildCount and GetChildName walk an element's children.
 */
using System;
using System.Xml;
using Melvemex.Shared.General.Exceptions;
using System.IO;
using Validation;

namespace DorriZo.Configuration
{
    public class XmlSettingsReader : SettingsReaderBase
    {
        private readonly XmlDocument document;

        public XmlSettingsReader(string fileName)
        {
            Guard.NotNull(fileName);
            Guard.NotEmpty(fileName);
            if (File.Exists(fileName))
            {
                document = new XmlDocument();
                using (XmlTextReader xmlReader = new XmlTextReader(fileName))
                {
                    // With no resolver, external DTDs and entities that the file references are
                    // not fetched while loading.
                    xmlReader.XmlResolver = null;
                    document.Load(xmlReader);
                }
                return;
            }
            throw new EDaltavoException(1095500330, new object[] { fileName });
        }

        public override int GetChildCount(string xpath)
        {
            Guard.NotNull(xpath);
            Guard.NotEmpty(xpath);
            Guard.NotNull(document);
            XmlNode xmlNode = document.SelectSingleNode(xpath);
            int result;
            if (xmlNode == null)
            {
                // -1 separates a path that matches nothing from a matched element that has no
                // children.
                result = -1;
            }
            else
            {
                // ChildNodes counts every child node, including text and comment nodes, not only
                // elements.
                result = xmlNode.ChildNodes.Count;
            }
            return result;
        }

        public override string GetChildName(string xpath, int index)
        {
            Guard.NotNull(xpath);
            Guard.NotEmpty(xpath);
            Guard.AtLeast(0, index);
            Guard.NotNull(document);
            XmlNode xmlNode = document.SelectSingleNode(xpath);
            Guard.Below(xmlNode.ChildNodes.Count, index);
            return xmlNode.ChildNodes.Item(index).Name;
        }

        public override string GetValue(string key)
        {
            Guard.NotNull(key);
            Guard.NotEmpty(key);
            Guard.NotNull(document);
            string nodePath = GetNodePath(key);
            string attributeName = GetAttributeName(key);
            XmlNode xmlNode = document.SelectSingleNode(nodePath);
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = xmlNode.Attributes.GetNamedItem(attributeName);
                if (xmlNode2 != null)
                {
                    return xmlNode2.Value;
                }
            }
            // A missing element and a missing attribute both give an empty string, the same as an
            // attribute set to empty.
            return string.Empty;
        }

        public override int GetBuildNumber()
        {
            Guard.NotNull(document);
            XmlNode xmlNode = document.SelectSingleNode("//Revision/Version");
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = xmlNode.Attributes.GetNamedItem("build");
                if (xmlNode2 != null)
                {
                    // Convert.ToInt32 throws on text that is not a whole number, so a malformed
                    // build attribute surfaces as an exception rather than 0.
                    return Convert.ToInt32(xmlNode2.Value);
                }
            }
            return 0;
        }

        private string GetNodePath(string key)
        {
            Guard.NotNull(key);
            Guard.NotEmpty(key);
            // Example: the key Settings/Database/host drops to Settings/Database here, then the
            // loop takes Database and then Settings from the end, prepending each, to give
            // //Settings//Database. The loop stops when GetFileName returns empty.
            key = Path.GetDirectoryName(key);
            string text = "";
            string fileName;
            while (!string.IsNullOrEmpty(fileName = Path.GetFileName(key)))
            {
                text = "//" + fileName + text;
                key = Path.GetDirectoryName(key);
            }
            return text;
        }

        private string GetAttributeName(string key)
        {
            Guard.NotNull(key);
            Guard.NotEmpty(key);
            return Path.GetFileName(key);
        }
    }
}
