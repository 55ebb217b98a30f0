using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.MiriNor.TransferLayer.LayerSystem
{
    /// <summary>
    /// A layer of a project file: its code, type and colour index.
    /// </summary>
    public class DTOLayer : DTO
    {
        public int FileId { get; set; }

        public string Code { get; set; }

        public int LayerType { get; set; }

        public int Color { get; set; }
    }
}
