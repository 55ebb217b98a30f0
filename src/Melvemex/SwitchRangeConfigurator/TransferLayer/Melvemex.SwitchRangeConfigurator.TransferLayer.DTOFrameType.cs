/*
 * A frame type with a description, material, and program and series Ids. Empty returns a single
 * shared instance, created on first read and reused after that.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    public class DTOFrameType : DTO
    {
        private static DTOFrameType _dtoEmpty;
        public static DTOFrameType Empty
        {
            get
            {
                if (_dtoEmpty == null)
                {
                    _dtoEmpty = new DTOFrameType();
                }
                return _dtoEmpty;
            }
        }

        public string Description { get; set; }

        public string Material { get; set; }

        public int ProgramId { get; set; }

        public int SeriesId { get; set; }
    }
}
