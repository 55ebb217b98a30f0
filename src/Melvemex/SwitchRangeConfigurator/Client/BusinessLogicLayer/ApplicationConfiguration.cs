/*
 * Holds application-wide settings as plain mutable properties. The branding list is created once
 * in the constructor and exposed read-only, and the login scope is looked up from the string table
 * on every read rather than stored.
 */
using System.Collections.Generic;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer
{
    public class ApplicationConfiguration
    {
        public string AppGenericName { get; set; }
        public string AppGuid { get; set; }
        public string AutoUpdateUrl { get; set; }
        public BrandingManager BrandingLocalizations { get; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string ErrataGardenAppName { get; set; }
        public string GoogleAnalyticsAppName { get; set; }
        public bool IsPilot { get; set; }
        public Dictionary<string, string> Languages { get; set; }
        public Dictionary<string, int> Localizations { get; set; }
        public string StsLoginScope => EncodedStrings.StringTable.Decode(6702);

        public ApplicationConfiguration()
        {
            Protection.RuntimeGuard.Initialize();
            // Capacity 1 is only an initial size hint, and the list still grows as more branding
            // entries are added.
            BrandingLocalizations = new BrandingManager(1);
        }
    }
}
