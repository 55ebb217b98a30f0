/*
 * Declares one shared StringId key per product parameter, each wrapping a fixed name string and
 * created once when the class is first used. ApplicationParameterValue takes such a key through
 * its constructors and throws ArgumentNullException when it gets null. The first group names the
 * article fields that the floor probe and mounting plate property models copy, and the second
 * names geometry and configuration fields. Since every field is static readonly, the references
 * cannot be reassigned after the class initializes.
 */
namespace Melvemex.SwitchRangeConfigurator.Shared.Constants
{
    public static class ApplicationParametersNames
    {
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

        /// <summary>
        /// The field is named ManufacturerArticleNo, while both property models call the matching
        /// value ManufacturerArticleNumber, and the wrapped string follows the shorter field name.
        /// </summary>
        public static readonly StringId
            ManufacturerArticleNo = new StringId("ManufacturerArticleNoParameterName");

        public static readonly StringId
            ManufacturerURL = new StringId("ManufacturerURLParameterName");

        public static readonly StringId
            ManufacturerType = new StringId("ManufacturerTypeParameterName");

        // Geometry and configuration fields, read and written the same way as the article fields.
        public static readonly StringId FrameType = new StringId("FrameTypeParameterName");
        public static readonly StringId Material = new StringId("MaterialParameterName");
        public static readonly StringId Orientation = new StringId("OrientationParameterName");
        public static readonly StringId NumberOfGangs = new StringId("NumberOfGangsParameterName");
        public static readonly StringId Width = new StringId("WidthParameterName");
        public static readonly StringId Height = new StringId("HeightParameterName");
        public static readonly StringId Depth = new StringId("DepthParameterName");
        public static readonly StringId Thickness = new StringId("ThicknessParameterName");
        public static readonly StringId RoundingRadius = new StringId("RoundingRadiusParameterName");
        public static readonly StringId GangWidth = new StringId("GangWidthParameterName");
        public static readonly StringId GangHeight = new StringId("GangHeightParameterName");
        public static readonly StringId RoundingGang = new StringId("RoundingGangParameterName");
        /// <summary>
        /// Pairs with the read-only BaseFamilyVersion that both models take from the family
        /// symbol's Version or from the DTO.
        /// </summary>
        public static readonly StringId BaseFamilyVersion = new StringId("BaseFamilyVersionParameterName");
        public static readonly StringId CoverType = new StringId("CoverTypeParameterName");
        public static readonly StringId Function = new StringId("FunctionParameterName");
        public static readonly StringId NumberOfRepresentation = new StringId("NumberOfRepresentationParameterName");
        public static readonly StringId StabiCADCategory = new StringId("StabiCADCategoryParameterName");
        public static readonly StringId ElementNumber = new StringId("ElementNumberParameterName");
        public static readonly StringId Position = new StringId("PositionParameterName");
        public static readonly StringId Power = new StringId("PowerParameterName");
        /// <summary>
        /// A new parameter is added as one more static readonly field with its own distinct name
        /// string.
        /// </summary>
        public static readonly StringId Annotation = new StringId("AnnotationParameterName");
    }
}
