/*
 * Names a cover class, with EMCS category strings, a family name and a CoverClassType value.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;

    public class DTOCoverClass : DTO
    {
        public string EMCSCategory { get; set; }

        public string EMCSSubcategory { get; set; }

        public string FamilyName { get; set; }

        public string Name { get; set; }

        public CoverClassType Type { get; set; }
    }
}
