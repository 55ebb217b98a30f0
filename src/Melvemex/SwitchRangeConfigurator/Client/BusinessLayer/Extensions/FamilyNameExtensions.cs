using System;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Extensions
{
    /// <summary>
    /// Family names of the catalogue's parts.
    /// </summary>
    public static class FamilyNameExtensions
    {
        /// <summary>
        /// The family name without the localization it ends with ("Name_de" in localization "de"
        /// gives "Name"); a name without one stays as it is.
        /// </summary>
        public static string GetBusinessSymbol(this string familyName, string localization)
        {
            string suffix = "_" + localization;
            return !string.IsNullOrEmpty(localization) && familyName.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)
                ? familyName.Substring(0, familyName.Length - suffix.Length)
                : familyName;
        }

        public static bool IsShadowBox(this string familyName)
        {
            return familyName?.IndexOf("ShadowBox", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
