/*
 * Describes a floor probe article: identifiers, manufacturer strings, dimensions and orientation.
 * It also holds the inserts it relates to and separate calculation Id and article number fields.
 * Empty returns one shared instance that is created lazily.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;
    using System.Collections.Generic;

    public class DTOFloorProbe : DTO
    {
        private static DTOFloorProbe _empty;
        public static DTOFloorProbe Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new DTOFloorProbe();
                }
                return _empty;
            }
        }

        public string ArticleNumber { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; set; }

        public decimal Depth { get; set; }

        public string Description { get; set; }

        public string ETIM { get; set; }

        public string FamilyName { get; set; }

        public string GLN { get; set; }

        public string GTIN { get; set; }

        public decimal Height { get; set; }

        public string ManufacturerName { get; set; }

        public string ManufacturerType { get; set; }

        public ElementOrientations Orientation { get; set; }

        public string Series { get; set; }

        public string URL { get; set; }

        public decimal Width { get; set; }

        /// <summary>
        /// Inserts is a public field rather than a property, and nothing here initialises it, so it
        /// starts as null. Inserts carry FloorProbes in turn, so these objects can refer to each
        /// other.
        /// </summary>
        public List<DTOInsert> Inserts;

        public int FloorProbeCalculateId { get; set; }

        public string FloorProbeArticleNumber { get; set; }
    }
}
