using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem
{
    /// <summary>
    /// A light fixture of a project file, by code: its power, how it is mounted, and the 3D family
    /// and type that represent it.
    /// </summary>
    public class DTOLightFixtureDefinition : DTO
    {
        public int FileId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public double Power { get; set; }

        public EMountingType Mounting { get; set; }

        public string FamilyRepresentation3d { get; set; }

        public string FamilyType3d { get; set; }
    }
}
