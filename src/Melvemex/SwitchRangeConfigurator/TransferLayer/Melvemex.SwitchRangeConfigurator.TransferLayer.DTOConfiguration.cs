namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    /// <summary>
    /// One configured combination of cover, function, insert, mounting plate and floor probe. Any
    /// of them may be null.
    /// </summary>
    public class DTOConfiguration
    {
        public DTOCover Cover { get; set; }

        public DTOFunction Function { get; set; }

        public DTOInsert Insert { get; set; }

        public DTOMountingPlate MountingPlate { get; set; }

        public DTOFloorProbe FloorProbe { get; set; }
    }
}
