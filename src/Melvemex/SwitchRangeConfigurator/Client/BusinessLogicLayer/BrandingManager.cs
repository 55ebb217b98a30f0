/*
 * Keeps branding entries (names, icons and logos) in a list and finds one by its localization key.
 * When no entry matches, it falls back to the entry stored under a fixed default key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer
{
    public class BrandingInfo
    {
        public BrandingInfo()
        {
            Protection.RuntimeGuard.Initialize();
        }

        public ImageSource ApplicationIcon { get; set; }
        public string ApplicationName { get; set; }
        public string LocalizationKey { get; set; }
        public ImageSource Logo { get; set; }
        public string RibbonAppName { get; set; }
        public System.Drawing.Image RibbonIcon { get; set; }
        public System.Drawing.Image RibbonLogo { get; set; }
    }

    public class BrandingManager : List<BrandingInfo>
    {
        public BrandingManager(int capacity) : base(capacity)
        {
            Protection.RuntimeGuard.Initialize();
        }

        public BrandingInfo GetByLocalizationKey(string localizationKey)
        {
            // Null and empty keys are both rejected with ArgumentNullException before any search,
            // so the default fallback never handles them.
            if (string.IsNullOrEmpty(localizationKey))
            {
                throw new ArgumentNullException(EncodedStrings.StringTable.Decode(6674));
            }

            // Matching ignores case, and if several entries share a key, the first one in list
            // order wins.
            var itemToReturn = this.FirstOrDefault(item => string.Equals(item.LocalizationKey, localizationKey, StringComparison.OrdinalIgnoreCase));
            if (itemToReturn == null)
            {
                // With no match, the entry under the default key from the string table is
                // returned. If that entry is missing too, the method returns null, so callers must
                // handle a null result.
                itemToReturn = this.FirstOrDefault(item => string.Equals(item.LocalizationKey, EncodedStrings.StringTable.Decode(7330), System.StringComparison.OrdinalIgnoreCase));
            }

            return itemToReturn;
        }
    }
}
