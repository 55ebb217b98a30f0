using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;



namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG
{
    public class OperatingSystemInfo
    {
        /// <summary>
        /// The WebBrowser control is an ActiveX control and needs a single-threaded apartment. This
        /// attribute affects only an entry point, so callers must already be on an STA thread.
        /// </summary>
        [STAThread]
        public static string GetBrowserVersion()
        {
            string text = string.Empty;
            WebBrowser webBrowser = new WebBrowser();
            string @string = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13402);
            webBrowser.DocumentStream = new MemoryStream(Encoding.UTF8.GetBytes(@string));
            // Loading a document stream is asynchronous; pumping messages here lets the control
            // finish loading before the script is invoked. The loop never times out, so a document
            // that never completes blocks this thread.
            while (webBrowser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
            }
            // Assumes the script returns a string; a null or non-string result fails on the cast
            // or on the IndexOf calls below.
            string text2 = (string)webBrowser.Document.InvokeScript(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13550));
            webBrowser.DocumentStream.Close();
            string str = string.Empty;
            // Tokens are tried in a fixed order and the first one found wins, so the label chosen
            // depends on this order when a string contains more than one token.
            int num = text2.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13578));
            // For the first token the label differs from the searched text; for the other tokens
            // the searched text itself is used as the label.
            if (num >= 0)
            {
                str = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13590);
            }
            else
            {
                num = text2.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13628));
                if (num >= 0)
                {
                    str = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13628);
                }
                else
                {
                    num = text2.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13642));
                    if (num >= 0)
                    {
                        str = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13642);
                    }
                    else
                    {
                        num = text2.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13658));
                        if (num >= 0)
                        {
                            str = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13658);
                        }
                    }
                }
            }
            // When no token matches, num stays negative and the method returns an empty string.
            if (num >= 0)
            {
                // Skips a fixed five characters past the start of the match, so every token
                // searched for must have the version text beginning exactly five characters after
                // its start. For example, a match at index 20 reads from index 25 up to the next
                // ';'.
                int num2 = num + 5;
                // IndexOf returns -1 when no ';' follows the match, making length negative so
                // Substring throws; the matched text must therefore be followed by a semicolon.
                int length = text2.IndexOf(';', num2) - num2;
                text = str + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402) + text2.Substring(num2, length);
            }
            return text;
        }

        /// <summary>
        /// Every check runs even after a match, so when several prefixes match, the last matching
        /// check decides the result. Reordering these checks can change the returned name. A null
        /// productId throws on the first StartsWith; an unmatched one returns an empty string.
        /// </summary>
        public static string GetProductName(string productId)
        {
            string osVersion = string.Empty;

            // StartsWith here uses culture-sensitive comparison under the current culture.
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13676)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13700);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13710)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13700);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13734)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13762);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13782)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13812);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13832)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13812);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13856)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13886);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13906)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13886);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13930)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13958);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13968)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13958);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13994)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14018);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14038)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14018);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14064)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14092);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14102)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14092);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14130)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14156);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14176)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14156);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14202)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14228);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14248)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14228);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14274)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14228);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14300)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14328);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14338)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14328);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14366)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14396);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14416)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14448);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14468)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14448);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14500)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14448);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14532)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14558);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14568)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14558);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14594)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14616);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14636)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14658);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14668)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14690);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14700)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14690);
            }
            if (productId.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14722)))
            {
                osVersion = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14690);
            }

            return osVersion;
        }

        /// <summary>
        /// Maps each matching registry subkey name to its version value. Only subkeys whose names
        /// begin with the filter string are examined.
        /// </summary>
        public static Dictionary<string, string> GetInstalledFrameworkVersions()
        {
            string name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14744);
            string name3 = string.Empty;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // OpenSubKey returns null when the key is absent, and the loop below would then throw.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(name);
            foreach (string text in registryKey.GetSubKeyNames())
            {
                if (text != null && text.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14832)) == 0)
                {
                    RegistryKey registryKey2 = registryKey.OpenSubKey(text);
                    // A subkey with its own version value is recorded directly; otherwise the
                    // version is taken from its children.
                    name3 = (string)registryKey2.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14838));
                    if (name3 != null)
                    {
                        // Subkey names are unique under one parent, so Add cannot meet a duplicate
                        // key here.
                        dictionary.Add(text, name3);
                    }
                    else
                    {
                        foreach (string text2 in registryKey2.GetSubKeyNames())
                        {
                            if (text2 != null)
                            {
                                RegistryKey registryKey3 = registryKey2.OpenSubKey(text2);
                                name3 = (string)registryKey3.GetValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14838));
                                if (name3 != null)
                                {
                                    // Nested entries are keyed as "parent + separator + child" so
                                    // they do not clash with top-level names.
                                    dictionary.Add(text + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402) + text2, name3);
                                }
                                registryKey3.Close();
                                // Only the first non-null child subkey is examined, whether or not
                                // it holds a version value; later children are never read.
                                break;
                            }
                        }
                    }
                    // Each opened key is closed in order; an exception in between leaves the keys
                    // opened so far unclosed.
                    registryKey2.Close();
                }
            }
            registryKey.Close();
            return dictionary;
        }

        /// <summary>
        /// Prefers the product name and build lab from the registry; the version-number table below
        /// is used only when the product name is null or empty.
        /// </summary>
        public static string GetOperatingSystemName()
        {
            // Try to get more detailed OS information from registry
            string productNameFromRegistry = GetRegistryValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14856), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14948));
            string buildLabFromRegistry = GetRegistryValue(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14856), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14974));

            if (!string.IsNullOrEmpty(productNameFromRegistry))
            {
                // A prefix is added only when the registry name does not already start with it,
                // which avoids repeating it. The build lab is appended after the separator only
                // when present.
                return (productNameFromRegistry.StartsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(14998)) ? string.Empty : CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15020)) + productNameFromRegistry + (!string.IsNullOrEmpty(buildLabFromRegistry) ? (CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7402) + buildLabFromRegistry) : string.Empty);
            }

            // Fallback to Environment.OSVersion if registry fails
            string result = string.Empty;
            OperatingSystem operatingSystem = Environment.OSVersion;
            // Only NT-family platforms are mapped; any other platform yields an empty string.
            if (operatingSystem.Platform == PlatformID.Win32NT)
            {
                int major = operatingSystem.Version.Major;
                // Unlisted major or minor versions leave the result empty rather than guessing a
                // name.
                switch (major)
                {
                    case 3:
                        result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15044);
                        break;
                    case 4:
                        result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15078);
                        break;
                    case 5:
                        switch (operatingSystem.Version.Minor)
                        {
                            case 0:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15110);
                                break;
                            case 1:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15138);
                                break;
                            case 2:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15162);
                                break;
                        }
                        break;
                    case 6:
                        switch (operatingSystem.Version.Minor)
                        {
                            case 0:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15190);
                                break;
                            case 1:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15244);
                                break;
                            case 2:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15294);
                                break;
                            case 3:
                                result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15340);
                                break;
                        }
                        break;
                    // Without an application manifest that declares support, Environment.OSVersion
                    // on newer Windows reports 6.2, so this branch may not be reached even on such
                    // systems.
                    case 10:
                        if (operatingSystem.Version.Minor == 0)
                        {
                            result = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15396);
                        }
                        break;
                }
            }
            return result;
        }

        // Helper method to read registry values
        private static string GetRegistryValue(string keyPath, string valueName)
        {
            try
            {
                // The key is not disposed after reading.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
                if (key == null)
                    return string.Empty;

                return (string)key.GetValue(valueName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Matches by prefix on the version values, not the keys, and stops at the first hit. For
        /// example, a findString of "4.8" matches "4.8.04084". An empty findString matches any
        /// entry, so the result is true whenever at least one version was found.
        /// </summary>
        public static bool IsFrameworkVersionInstalled(string findString)
        {
            bool result = false;
            // Re-reads the registry on every call; nothing is cached.
            foreach (string value in OperatingSystemInfo.GetInstalledFrameworkVersions().Values)
            {
                if (value.StartsWith(findString))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public OperatingSystemInfo()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
