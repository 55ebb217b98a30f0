/*
 * Groups one cover, function, insert, mounting plate and floor probe with a list of cover types
 * and scalar values such as colour, GTIN and power. It does not derive from DTO and has no Id.
 * CoverTypeId is stored separately from the CoverTypes list.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOConfiguration
    {
        public DTOCover Cover { get; set; }

        public DTOFunction Function { get; set; }

        public DTOInsert Insert { get; set; }

        public DTOMountingPlate MountingPlate { get; set; }

        public DTOFloorProbe FloorProbe { get; set; }

        public System.Collections.Generic.List<DTOCoverType> CoverTypes { get; set; }

        public int CoverTypeId { get; set; }

        public string CoverTypeColour { get; set; }

        public string Description { get; set; }

        public string GtinModule { get; set; }

        public string IdentificationDescription { get; set; }

        public double Power { get; set; }
    }
}
