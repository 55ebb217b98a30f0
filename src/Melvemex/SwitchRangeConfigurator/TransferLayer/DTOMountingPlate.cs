/*
 * Describes a mounting plate as settable properties derived from DTO: catalogue text, decimal
 * dimensions, a slot count, an orientation and a nested DTOManufacturer. Besides ArticleNumber it
 * carries a separate MountingPlateArticleNumber string, and nothing here ties the two together.
 */
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOMountingPlate : DTO
    {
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
        /// <summary>
        /// This is a reference to another DTO and stays null until it is set, unlike
        /// ManufacturerType, which is a plain string.
        /// </summary>
        public DTOManufacturer Manufacturer { get; set; }
        public string ManufacturerType { get; set; }
        public ElementOrientations Orientation { get; set; }
        public string ProductLineName { get; set; }
        public string URL { get; set; }
        public decimal Width { get; set; }
        public string Series { get; set; }
        public int Slots { get; set; }

        public int MountingPlateCalculateId { get; set; }

        public int CrownPlateType { get; set; }

        public string MountingPlateArticleNumber { get; set; }
    }
}
