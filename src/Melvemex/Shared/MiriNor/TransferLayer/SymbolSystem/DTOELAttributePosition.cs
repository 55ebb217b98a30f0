using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem
{
    /// <summary>
    /// Where an attribute (tag) of a symbol sits for one symbol rotation on one platform: its
    /// position and rotation in degrees.
    /// </summary>
    public class DTOELAttributePosition : DTO
    {
        public string SymbolId { get; set; }

        public string AttributeTag { get; set; }

        public EPlatform Platform { get; set; }

        public double SymbolRotation { get; set; }

        public double Xcoordinate { get; set; }

        public double Ycoordinate { get; set; }

        public double Zcoordinate { get; set; }

        public double AttributeRotation { get; set; }

        public EStatus Status { get; set; }
    }
}
