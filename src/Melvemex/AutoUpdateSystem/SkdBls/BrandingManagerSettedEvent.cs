using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melvemex.SharedUtilities;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public interface IBrandingManagerSettedEvent
    {
        string AppGenericName { get; }
        bool IsPilot { get; }
        string Localization { get; }
        string Language { get; }
        string CommunicationChannelServerUrl { get; }
        DateTime CommunicationChannelUpdateDate { get; set; }
    }

    /// <summary>
    /// The branding chosen for this session: the localization follows the user's culture when the
    /// application has one for it, else the first; the language is the one that localization uses.
    /// </summary>
    public class BrandingManagerSettedEvent : IBrandingManagerSettedEvent
    {
        public BrandingManagerSettedEvent(string appGenericName, Dictionary<string, int> localizations, Dictionary<string, string> languages, bool isPilot)
        {
            AppGenericName = appGenericName;
            IsPilot = isPilot;
            string culture = CultureInfo.CurrentUICulture.Name;
            Localization = localizations.ContainsKey(culture) ? culture : localizations.Keys.First();
            Language = languages.TryGetValue(Localization, out var language) ? language : Localization;
        }

        public string AppGenericName { get; }

        public bool IsPilot { get; }

        public string Localization { get; }

        public string Language { get; }

        /// <summary>
        /// News up to this date has been shown.
        /// </summary>
        public DateTime CommunicationChannelUpdateDate { get; set; }

        /// <summary>
        /// A value in the add-in's settings wins over the fixed default.
        /// </summary>
        public string CommunicationChannelServerUrl
        {
            get
            {
                string url = AppSettings.Instance[StringResources.Get(246402)];
                return string.IsNullOrWhiteSpace(url) ? StringResources.Get(246410) : url;
            }
        }
    }
}
