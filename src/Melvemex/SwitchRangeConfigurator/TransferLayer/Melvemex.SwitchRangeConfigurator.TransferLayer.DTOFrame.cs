/*
 * Describes a frame article: identifiers, overall and gang dimensions, rounding radii, thickness,
 * product line and orientation. It also holds a manufacturer object, a mounting plate, and
 * separate hosted and not-hosted family versions.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    public class DTOFrame : DTO
    {
        /// <summary>
        /// Unlike the lazily created Empty members on the other DTOs, this one is built once when
        /// the type is initialised. It is a single mutable instance shared by all readers.
        /// </summary>
        public static DTOFrame Empty { get; } = new DTOFrame();

        public string ArticleNumber { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersionHosted { get; set; }

        public string BaseFamilyVersionNotHosted { get; set; }

        public decimal Depth { get; set; }

        public string Description { get; set; }

        public int ElementNumber { get; set; }

        public decimal ElementSize { get; set; }

        public string ETIM { get; set; }

        public string FamilyName { get; set; }

        public int FrameTypeId { get; set; }

        public decimal GangHeight { get; set; }

        public decimal GangWidth { get; set; }

        public string GLN { get; set; }

        public string GTIN { get; set; }

        public decimal Height { get; set; }

        public DTOManufacturer Manufacturer { get; set; }

        public string ManufacturerType { get; set; }

        public DTOMountingPlate MountingPlate { get; set; }

        public ElementOrientations Orientation { get; set; }

        public int ProductLineId { get; set; }

        public string ProductLineName { get; set; }

        public decimal RoundingGang { get; set; }

        public decimal RoundingRadius { get; set; }

        public decimal Thickness { get; set; }

        public string URL { get; set; }

        public decimal Width { get; set; }
    }
}
