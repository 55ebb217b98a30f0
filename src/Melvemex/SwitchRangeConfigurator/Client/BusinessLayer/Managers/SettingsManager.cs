/*
 * Keeps the client's user settings in memory and persists them as XML in a per-user application
 * data folder, through the Settings model and XmlSerializer. The constructor sets defaults,
 * validates its arguments, builds the file path and then calls Load, so values from an earlier
 * Save override the defaults. Callers change values through the properties and must call Save to
 * write them back. The proxy password is kept as a SecureString in memory and stored
 * DPAPI-protected for the current Windows user. Web API and communication channel URLs come from
 * AppSettings, with built-in fallbacks when the configured value is missing or unusable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.EventSystem;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Properties;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Tools;
using Melvemex.SharedUtilities;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers
{
    public class SettingsManager : ISettingsManager, Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces.IConfigurationModel
    {
        /// <summary>
        /// Maps each localization key to a numeric translation id; the Localizations getter turns
        /// these ids into display names, and the Localization setter accepts only these keys.
        /// </summary>
        private readonly Dictionary<string, int> _localizations;
        private readonly string _settingsFilePath;

        private string _localization;
        private readonly bool _useTestServer;
        private string _webApiBaseUrl;
        private readonly ITranslationDictionary _dictionary;

        private readonly Dictionary<string, string> _languages;

        private SecureString _proxyPassword;
        private string _proxyUserName;

        private SwitchRangeGroupProperties _switchRangeConfiguration;

        private readonly bool _useWebApiCache;

        private int _windowHeight;
        private int _windowWidth;

        private int _topPosition;
        private int _leftPosition;

        private int _windowState;

        private string _lastSelectedCoverType;
        private DateTime _communicationChannelUpdateDate;
        /// <summary>
        /// Field defaults are assigned before the argument checks, and Load runs before
        /// _useTestServer is set; WebApiBaseUrl only reads that flag lazily, so the order does not
        /// affect its result.
        /// </summary>
        public SettingsManager(string applicationName, Dictionary<string, int> localizations,
            Dictionary<string, string> languages, bool useTestServer)
        {
            _dictionary = ServiceLocator.Instance.Resolve<ITranslationDictionary>(EncryptedStrings.Get(2206));

            _useWebApiCache = true;

            _windowHeight = 758;
            _windowWidth = 1000;

            // int.MaxValue stays as the position until a loaded settings file supplies other
            // values.
            _topPosition = int.MaxValue;
            _leftPosition = int.MaxValue;

            _switchRangeConfiguration = SwitchRangeGroupProperties.Empty;

            if (string.IsNullOrWhiteSpace(applicationName))
            {
                throw new ArgumentException(EncryptedStrings.Get(246204), EncryptedStrings.Get(246118));
            }
            // Null and empty collections are both rejected, so _localizations and _languages
            // always hold at least one entry afterwards.
            if (localizations == null || !localizations.Any())
            {
                throw new ArgumentNullException(EncryptedStrings.Get(246278));
            }
            if (languages == null || !languages.Any())
            {
                throw new ArgumentNullException(EncryptedStrings.Get(246308));
            }

            _localizations = localizations;

            // Picks the first key the dictionary enumerates as the starting localization; Load
            // replaces it when the file holds a key that exists in _localizations.
            _localization = _localizations.FirstOrDefault().Key;

            _languages = languages;

            // Yields ApplicationData, then a fixed folder, then applicationName, then a fixed file
            // name, so each application name gets its own settings file.
            _settingsFilePath = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData),
                EncryptedStrings.Get(2116),
                applicationName, 
                EncryptedStrings.Get(4192));

            AnyLanguageManager.LanguageCurrent = EncryptedStrings.Get(364);

            // A missing or unreadable file makes Load log the error and keep the defaults set
            // above; the constructor itself does not throw for it.
            Load();

            _useTestServer = useTestServer;
        }


        public string Language
        {
            get
            {
                return AnyLanguageManager.LanguageCurrent;
            }
            set
            {
                // Observers are notified before AnyLanguageManager is updated, so a subscriber
                // that reads Language during OnNext still sees the previous value.
                LanguageObserver.OnNext(value);

                AnyLanguageManager.LanguageCurrent = value;
            }
        }
        public Dictionary<string, string> Languages
        {
            get
            {
                return _languages;
            }
        }

        public string Localization
        {
            get
            {
                return _localization;
            }
            set
            {
                // An unknown key throws and leaves _localization unchanged; a null key makes
                // ContainsKey throw ArgumentNullException.
                if (!_localizations.ContainsKey(value))
                {
                    throw new ArgumentOutOfRangeException(EncryptedStrings.Get(13382));
                }

                _localization = value;
            }
        }
        public Dictionary<string, string> Localizations
        {
            get
            {
                // Builds a new dictionary on every read, translating each id into the current
                // Language, so switching Language changes the display names returned by the next
                // call.
                var result = new Dictionary<string, string>(_localizations.Count);

                foreach (var kvp in _localizations)
                {
                    result.Add(kvp.Key, _dictionary.Get(kvp.Value, Language));
                }

                return result;
            }
        }

        public SecureString ProxyPassword
        {
            get
            {
                return _proxyPassword;
            }
            set
            {
                _proxyPassword = value;
            }
        }
        public string ProxyUserName
        {
            get
            {
                return _proxyUserName;
            }
            set
            {
                 _proxyUserName = value;
            }
        }

        public SwitchRangeGroupProperties SwitchRangeConfiguration
        {
            get
            {
                return _switchRangeConfiguration;
            }
            set
            {
                _switchRangeConfiguration = value;
            }
        }

        public bool UseWebApiCache
        {
            get
            {
                return _useWebApiCache;
            }
        }

        public string WebApiBaseUrl
        {
            get
            {
                // The fallback is chosen from _useTestServer on each read, but it is used only on
                // the first read, because the result is cached in _webApiBaseUrl afterwards.
                string defaultWebApiUrl = _useTestServer ? EncryptedStrings.Get(3756) : EncryptedStrings.Get(3680);

                if (_webApiBaseUrl == null)
                {
                    _webApiBaseUrl = AppSettings.Instance[EncryptedStrings.Get(2206)];

                    // A missing or empty AppSettings entry falls back to the default.
                    if (string.IsNullOrEmpty(_webApiBaseUrl))
                    {
                        // empty string
                        _webApiBaseUrl = defaultWebApiUrl;
                    }
                    else
                    {
                        try
                        {
                            Uri uri = new Uri(_webApiBaseUrl);

                            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                            {
                                _webApiBaseUrl = defaultWebApiUrl;
                            }
                        }
                        catch
                        {
                            // invalid url
                            _webApiBaseUrl = defaultWebApiUrl;
                        }
                    }
                }

                return _webApiBaseUrl;
            }
        }

        public int WindowHeight
        {
            get
            {
                return _windowHeight;
            }
            set
            {
                _windowHeight = value;
            }
        }
        public int WindowWidth
        {
            get
            {
                return _windowWidth;
            }
            set
            {
                _windowWidth = value;
            }
        }

        public int TopPosition
        {
            get
            {
                return _topPosition;
            }
            set
            {
                _topPosition = value;
            }
        }
        public int LeftPosition
        {
            get
            {
                return _leftPosition;
            }
            set
            {
                _leftPosition = value;
            }
        }

        public int WindowState
        {
            get
            {
                return _windowState;
            }
            set
            {
                _windowState = value;
            }
        }

        public string LastSelectedCoverType
        {
            get
            {
                return _lastSelectedCoverType;
            }
            set
            {
                _lastSelectedCoverType = value;
            }
        }

        /// <summary>
        /// Writes the current property values to the settings file and then passes the proxy
        /// credentials on to WebProxyHandling; any exception is logged and not rethrown, so callers
        /// cannot tell whether the write succeeded.
        /// </summary>
        public void Save()
        {
            try
            {
                var directory = Path.GetDirectoryName(_settingsFilePath);

                // GetDirectoryName returns null only for a root path; in that case Save logs the
                // error and writes nothing.
                if (directory == null)
                {
                    LogMessage.Error(GetType().Namespace + EncryptedStrings.Get(246330) + _settingsFilePath, null);
                    
                    return;
                }

                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                var serializer = new XmlSerializer(typeof(Settings));
                // StreamWriter replaces the existing file, so the file always holds exactly the
                // last settings that were saved.
                using (TextWriter writer = new StreamWriter(_settingsFilePath))
                {
                    var settings = new Settings
                    {
                        Language = Language,

                        Localization = Localization,

                        ProxyUserName = ProxyUserName,
                        // The password is kept encrypted for the current Windows user, not as typed.
                        ProxyPassword = ProxyPassword == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(SecureStringHelper.ConvertToUnsecureString(ProxyPassword)), null, DataProtectionScope.CurrentUser)),

                        SwitchRangeConfiguration = SwitchRangeConfiguration,
                        LastSelectedCoverType = LastSelectedCoverType,
                        CommunicationChannelUpdateDate = CommunicationChannelUpdateDate,

                        WindowHeight = WindowHeight,
                        WindowWidth = WindowWidth,

                        TopPosition = TopPosition,
                        LeftPosition = LeftPosition,

                        WindowState = WindowState
                    };
                    
                    serializer.Serialize(writer, settings);

                    // The proxy credentials are only handed on after Serialize returns without an
                    // exception, so a failed write leaves WebProxyHandling with its previous
                    // credentials.
                    WebProxyHandling.WebProxyErrorChecker.SetProxyCredentials(ProxyUserName, ProxyPassword);
                }
            }
            catch (Exception e)
            {
                LogMessage.Error(EncryptedStrings.Get(2766), e);
            }
        }


        public string CommunicationChannelServerUrl
        {
            get
            {
                // The AppSettings entry is read again on every call and not cached, unlike
                // WebApiBaseUrl; an entry that is empty or only whitespace falls back to the
                // built-in value.
                var key = AppSettings.Instance[EncryptedStrings.Get(246402)];

                if (!string.IsNullOrWhiteSpace(key))
                {
                    return key;
                }

                return EncryptedStrings.Get(246410);
            }
        }

        public DateTime CommunicationChannelUpdateDate
        {
            get
            {
                return _communicationChannelUpdateDate;
            }
            set
            {
                _communicationChannelUpdateDate = value;
            }
        }


        /// <summary>
        /// Reverses Save: it deserializes the file and copies each field back through the public
        /// setters, so the Language setter notifies LanguageObserver while the constructor is still
        /// running.
        /// </summary>
        private void Load()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(Settings));
                using (TextReader reader = new StreamReader(_settingsFilePath))
                {
                    // A root element that does not deserialize to Settings gives null here, and
                    // every default is kept.
                    var settings = serializer.Deserialize(reader) as Settings;

                    if (settings != null)
                    {
                        // Language, Localization, user name and password each have their own try,
                        // so one bad value is logged with the offending value attached in e.Data
                        // and the fields after it are still loaded.
                        try
                        {
                            Language = settings.Language; 
                        }
                        catch (Exception e)
                        {
                            e.Data.Add(EncryptedStrings.Get(246550), settings.Language);
                            LogMessage.Error(EncryptedStrings.Get(2766), e);
                        }

                        try
                        {
                            Localization = settings.Localization; 
                        }
                        catch (Exception e)
                        {
                            e.Data.Add(EncryptedStrings.Get(246646), settings.Localization);
                            LogMessage.Error(EncryptedStrings.Get(2766), e);
                        }

                        try
                        {
                            ProxyUserName = settings.ProxyUserName; 
                        }
                        catch (Exception e)
                        {
                            e.Data.Add(EncryptedStrings.Get(246750), settings.ProxyUserName);
                            LogMessage.Error(EncryptedStrings.Get(2766), e);
                        }

                        try
                        {
                            // A stored value is base64-decoded, unprotected for the current user
                            // and read as UTF-8; a null stored password gives a null string to
                            // ConvertToSecureString.
                            ProxyPassword = SecureStringHelper.ConvertToSecureString(settings.ProxyPassword == null ? null : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(settings.ProxyPassword), null, DataProtectionScope.CurrentUser))); 
                        }
                        catch (Exception e)
                        {
                            // A file saved before the password was encrypted holds it as typed.
                            ProxyPassword = SecureStringHelper.ConvertToSecureString(settings.ProxyPassword);
                            LogMessage.Error(EncryptedStrings.Get(2766), e);
                        }

                        // Unlike the fields above, the assignments from here on are not guarded
                        // one by one; an exception in any of them reaches the outer catch and
                        // leaves the later fields at their defaults.
                        SwitchRangeConfiguration = settings.SwitchRangeConfiguration;

                        // If any function group has GangNumber -1, every group is renumbered by
                        // its list position, e.g. gang numbers [-1, 4, 7] become [0, 1, 2]; the
                        // null-conditional skips this when no configuration was stored.
                        if (SwitchRangeConfiguration?.FunctionGroupProperties.Any(item => item.GangNumber == -1) == true)
                        {
                            for (var i = 0; i < SwitchRangeConfiguration.FunctionGroupProperties.Count; i++)
                            {
                                SwitchRangeConfiguration.FunctionGroupProperties[i].GangNumber = i;
                            }
                        }

                        LastSelectedCoverType = settings.LastSelectedCoverType;
                        CommunicationChannelUpdateDate = settings.CommunicationChannelUpdateDate;

                        WindowHeight = settings.WindowHeight;
                        WindowWidth = settings.WindowWidth;

                        TopPosition = settings.TopPosition;
                        LeftPosition = settings.LeftPosition;

                        WindowState = settings.WindowState;
                    }
                }
            }
            catch (Exception e)
            {
                LogMessage.Error(EncryptedStrings.Get(2766), e);
            }
        }


        public string Version
        {
            get
            {
                var version = Assembly.GetExecutingAssembly().GetName().Version;

                // The format string receives all four assembly version parts in the order Major,
                // Minor, Build, Revision.
                return string.Format(EncryptedStrings.Get(246856), version.Major, version.Minor, version.Build, version.Revision);
            }
        }

        /// <summary>
        /// Hands out the same SecureString instance held by ProxyPassword, so a caller that
        /// disposes it also affects the stored password.
        /// </summary>
        public void GetProxyCredentials(out string userName, out SecureString password)
        {
            userName = ProxyUserName;
            password = ProxyPassword;
        }
    }
}
