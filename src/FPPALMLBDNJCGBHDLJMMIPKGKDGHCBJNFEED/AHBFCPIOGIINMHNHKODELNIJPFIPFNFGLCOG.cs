using Melvemex.Shared.General.TransferLayer;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The GenericDTO helpers under their obfuscated names: hand on to GenericDtoExtensions.
    /// </summary>
    public static class AHBFCPIOGIINMHNHKODELNIJPFIPFNFGLCOG
    {
        public static bool OBKCLPBKIABLONGIDHEBPHNGMMIPNEKPDHKC(GenericDTO dto) => dto.IsSpecialType();

        public static GenericDTO BGJHCOFPPGGGGMEIJPMDFEBDJPCGPPODBOMD(GenericDTO dto, int index) => dto.GetFirstReferencedDto(index);

        public static bool MMPDPNNMDCKHNCPEJDIFKGMNECOFKGNJBMNP(GenericDTO dto, out string number) => dto.TryGetNumber(out number);
    }
}
