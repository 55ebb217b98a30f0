/*
 * Keeps one lazily created instance that loads room short codes and their descriptions from an XML
 * file beside the assembly, then answers lookups by code. Codes are upper-cased both when loading
 * and when looking up, so lookups ignore case. Load errors are traced and swallowed, which keeps
 * whatever entries were read before the failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;

namespace RoomInfo
{
    /// <summary>
    /// Singlentone which contatins room names description
    /// </summary>
    public class RoomDescriptions
    {
        private static RoomDescriptions s_Instance;

        private readonly Dictionary<string, string> m_Descriptions;

        private RoomDescriptions()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            // The dictionary is created before LoadDescriptions runs, so a failed load still
            // leaves a working indexer.
            try
            {
                m_Descriptions = new Dictionary<string, string>();
                LoadDescriptions();
            }
            catch (Exception ex)
            {
                Trace.TraceError(DorriZo.Resources.Localization.CNOBPNOPDBBODBOKLGMGJDDNPLDPDEHOKBML, new object[] { ex.Message });
            }
        }

        public static RoomDescriptions Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new RoomDescriptions();
                }

                return s_Instance;
            }
        }

        /// <summary>
        /// Get description of the room by short code
        /// </summary>
        /// <param name="sCode">Room short code</param>
        public string this[string sCode]
        {
            get
            {
                string value;
                // A missing code leaves value null, so an unknown code returns null rather than
                // throwing. A null sCode throws on ToUpper.
                m_Descriptions.TryGetValue(sCode.ToUpper(), out value);
                return value;
            }
        }

        private void LoadDescriptions()
        {
            var sPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "RoomDescriptions.xml");
            // Falls back to the unescaped CodeBase path when there is no file next to Location. If
            // neither path exists, nothing is loaded and every lookup returns null.
            if (!File.Exists(sPath))
            {
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                sPath = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)), "RoomDescriptions.xml");
            }

            if (File.Exists(sPath))
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.XmlResolver = null;
                oDoc.Load(sPath);
                // Only element children whose two attributes are both non-empty are kept. A later
                // duplicate code overwrites an earlier one: 'ab' followed by 'AB' keeps the second
                // description.
                foreach (var oNode in oDoc.SelectSingleNode("INRoomDescriptions").ChildNodes)
                {
                    var oel = oNode as XmlElement;
                    if (oel != null)
                    {
                        string sShortCode = oel.GetAttribute("shortcode");
                        string sDescription = oel.GetAttribute("description");
                        if (!(string.IsNullOrEmpty(sShortCode) || string.IsNullOrEmpty(sDescription)))
                        {
                            sShortCode = sShortCode.ToUpper();
                            m_Descriptions[sShortCode] = sDescription;
                        }
                    }
                }
            }
        }
    }
}
