using Melvemex.Shared.General.TransferLayer;

namespace Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem
{
    /// <summary>
    /// A product (article) code of a symbol in a project file: its description and type, how it
    /// is mounted, and the 3D family and type that represent it.
    /// </summary>
    public class DTOProductCode : DTO
    {
        public int FileId { get; set; }

        public string SymbolId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }

        public EMountingType Mounting { get; set; }

        public string FamilyRepresentation3d { get; set; }

        public string FamilyType3d { get; set; }
    }
}
