using System;

namespace Melvemex.SwitchRangeConfigurator.Shared
{
    /// <summary>
    /// The product lines and cover classes that family folders are named by: the add-in's settings
    /// "ProductLines" and "CoverClasses" (nothing in the tree lists them).
    /// </summary>
    public static class Defines
    {
        public static string[] PRODUCTLINES => AppSettings.Instance.GetList("ProductLines");

        public static string[] COVER_CLASSES => AppSettings.Instance.GetList("CoverClasses");

        /// <summary>
        /// A family version is a whole number, as the family loaders compare it.
        /// </summary>
        public static void ValidateVersion(string version)
        {
            if (!int.TryParse(version, out _))
            {
                throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
    }
}
