/*
 * Describes a cover article: catalogue identifiers, manufacturer strings, dimensions, orientation,
 * position and its cover class. Dimensions are decimal, but ElementSize is a double. Empty hands
 * out one shared placeholder instance.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    public class DTOCover : DTO
    {
        private static DTOCover _empty;
        /// <summary>
        /// The instance is created on first read and then reused. Any property set on it is seen by
        /// every caller that reads Empty.
        /// </summary>
        public static DTOCover Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new DTOCover();
                }
                return _empty;
            }
        }

        public string ArticleNumber { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; set; }

        public DTOCoverClass CoverClass { get; set; }

        public int CoverTypeId { get; set; }

        public decimal Depth { get; set; }

        public string Description { get; set; }

        public decimal ElementDepth { get; set; }

        public double ElementSize { get; set; }

        public string ETIM { get; set; }

        public string GLN { get; set; }

        public string GTIN { get; set; }

        public decimal Height { get; set; }

        public string ManufacturerName { get; set; }

        public string ManufacturerType { get; set; }

        public int NumberOfRepresentation { get; set; }

        public ElementOrientations Orientation { get; set; }

        public Positions Position { get; set; }

        public decimal RoundingRadius { get; set; }

        public string Series { get; set; }

        public string URL { get; set; }

        public decimal Width { get; set; }
    }
}
