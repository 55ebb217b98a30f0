using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem
{
    /// <summary>
    /// A protection device symbol, known by its drawing name.
    /// </summary>
    public class DTOProtectionSymbol : DTO
    {
        public string DrawingName { get; set; }

        public string NotHostedFamily { get; set; }
    }
}
