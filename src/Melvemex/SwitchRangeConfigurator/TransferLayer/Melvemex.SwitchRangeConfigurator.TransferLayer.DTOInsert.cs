/*
 * Describes an insert article: identifiers, manufacturer strings, dimensions, orientation and
 * position. It also holds a list of GTINs for possible inserts, related floor probes, and separate
 * calculation Id and article number fields. Empty returns one shared instance, created on first
 * read.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;
    using System.Collections.Generic;

    public class DTOInsert : DTO
    {
        private static DTOInsert _empty;
        public static DTOInsert Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new DTOInsert();
                }
                return _empty;
            }
        }

        public string ArticleNumber { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; set; }

        public decimal Depth { get; set; }

        public string Description { get; set; }

        public decimal ElementDepth { get; set; }

        public double ElementSize { get; set; }

        public string ETIM { get; set; }

        public string FamilyName { get; set; }

        public string GLN { get; set; }

        public string GTIN { get; set; }

        public decimal Height { get; set; }

        public string ManufacturerName { get; set; }

        public string ManufacturerType { get; set; }

        /// <summary>
        /// Not initialised here, so it starts as null until a caller assigns it.
        /// </summary>
        public List<string> PossibleInsertsGTIN { get; set; }

        public ElementOrientations Orientation { get; set; }

        public Positions Position { get; set; }

        public decimal RoundingRadius { get; set; }

        public string URL { get; set; }

        public decimal Width { get; set; }

        /// <summary>
        /// Floor probes also list their inserts, so an insert and a probe can refer to each other
        /// in both directions.
        /// </summary>
        public List<DTOFloorProbe> FloorProbes { get; set; }

        public int InsertCalculateId { get; set; }

        public string InsertArticleNumber { get; set; }
    }
}
