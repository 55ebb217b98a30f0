/*
 * Holds the data for a cover type as plain settable properties derived from DTO, with no logic of
 * its own.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOCoverType : DTO
    {
        public string Description { get; set; }
        public int FrameTypeId { get; set; }
        public string Material { get; set; }
        public string Series { get; set; }

        public int CoverTypeID { get; set; }

        public int InitialPosition { get; set; }
    }
}
