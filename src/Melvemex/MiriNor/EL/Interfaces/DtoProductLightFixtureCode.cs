using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.MiriNor.EL.Interfaces
{
    /// <summary>
    /// A product code or light fixture code, with the product code record or the light fixture
    /// definition it was found under (batch), or neither (a single code).
    /// </summary>
    public class DtoProductLightFixtureCode
    {
        public DtoProductLightFixtureCode(string productCodeOrLightFixtureCode, DTOProductCode dtoProductCode, DTOLightFixtureDefinition dtoLightFixtureDefinition)
        {
            ProductCodeOrLightFixtureCode = productCodeOrLightFixtureCode;
            DtoProductCode = dtoProductCode;
            DtoLightFixtureDefinition = dtoLightFixtureDefinition;
        }

        public string ProductCodeOrLightFixtureCode { get; }

        public DTOProductCode DtoProductCode { get; }

        public DTOLightFixtureDefinition DtoLightFixtureDefinition { get; }

        public bool HasDtoProductCodeOrLightFixtureDefinition => DtoProductCode != null || DtoLightFixtureDefinition != null;

        public string FamilyRepresentation3DFromProductCodeOrLightFixtureDefinition => DtoProductCode != null ? DtoProductCode.FamilyRepresentation3d : DtoLightFixtureDefinition?.FamilyRepresentation3d;

        public string FamilyType3DFromProductCodeOrLightFixtureDefinition => DtoProductCode != null ? DtoProductCode.FamilyType3d : DtoLightFixtureDefinition?.FamilyType3d;

        /// <summary>
        /// The mounting the record names; null when it names none.
        /// </summary>
        public MountingType MountingFromProductCodeOrLightFixtureDefinition => MountingType.GetByEMountingType(DtoProductCode != null ? DtoProductCode.Mounting : DtoLightFixtureDefinition?.Mounting ?? EMountingType.Unknown);
    }
}
