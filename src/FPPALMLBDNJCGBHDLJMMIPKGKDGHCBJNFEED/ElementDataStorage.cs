/*
 * Reads and writes a GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB object as XML text in a named
 * extended-data field of one Revit element.
 */
using Autodesk.Revit.DB;
using GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB = DorriZo.DeSerializator.JSerializer;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System.Xml.Linq;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class ElementDataStorage
    {
        private Element m_element;

        public ElementDataStorage(Element element)
        {
            m_element = element;
        }

        public GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB Load(string strName)
        {
            GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB result = null;
            string extendedDataField = m_element.ReadExtendedDataField(strName);
            // A missing or empty field makes Load return null, while non-empty text that is not
            // well-formed XML makes XElement.Parse throw.
            if (!string.IsNullOrEmpty(extendedDataField))
            {
                result = GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB.Deserialize(XElement.Parse(extendedDataField, LoadOptions.PreserveWhitespace), null);
            }

            return result;
        }

        public void Save(string strName, GJPAFHICLKMMEPGDIFLPCGOCLEEJDJMIFNKB data)
        {
            XElement xElement = data.Serialize();
            // SaveOptions.None writes the XML with indentation, and the field name is the key that
            // Load reads it back by.
            m_element.StoreExtendedDataField(strName, xElement.ToString(SaveOptions.None), NewTransaction.RequiresExisting);
        }
    }
}
