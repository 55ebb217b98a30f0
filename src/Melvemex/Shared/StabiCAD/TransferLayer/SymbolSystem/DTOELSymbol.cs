using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// An electrical symbol record: its name, the families that draw it (face based and not
    /// hosted), its power type and default power, how it scales, and its class definition.
    /// </summary>
    public class DTOELSymbol : DTO
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string FaceBasedFamily { get; set; }

        public string NotHostedFamily { get; set; }

        public EPowerType PowerType { get; set; }

        public double DefaultPower { get; set; }

        public EScaleType ScaleType { get; set; }

        public SoftDTOReference DTOClassDefinitionReference { get; set; }
    }
}
