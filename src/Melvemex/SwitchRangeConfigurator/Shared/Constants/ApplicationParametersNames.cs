namespace Melvemex.SwitchRangeConfigurator.Shared.Constants
{
    /// <summary>
    /// Identifiers of the parameter names for product data, one per article field of the properties
    /// classes. Each wraps a key string, not the parameter name itself.
    /// </summary>
    public static class ApplicationParametersNames
    {
        /// <summary>
        /// The key casing here differs from the other entries ("name" vs "Name"), so any lookup
        /// that is case sensitive must match it as written.
        /// </summary>
        public static readonly StringId GLN = new StringId("GLNParametername");

        public static readonly StringId
            Series = new StringId("SeriesParameterName");

        public static readonly StringId
            ArticleType = new StringId("ArticleTypeParameterName");

        public static readonly StringId
            ArticleDescription = new StringId("ArticleDescriptionParameterName");

        public static readonly StringId
            GTIN = new StringId("GTINParameterName");

        public static readonly StringId
            ETIM = new StringId("ETIMParameterName");

        public static readonly StringId
            Manufacturer = new StringId("ManufacturerParameterName");

        public static readonly StringId
            ManufacturerArticleNo = new StringId("ManufacturerArticleNoParameterName");

        public static readonly StringId
            ManufacturerURL = new StringId("ManufacturerURLParameterName");

        public static readonly StringId
            ManufacturerType = new StringId("ManufacturerTypeParameterName");
    }
}
