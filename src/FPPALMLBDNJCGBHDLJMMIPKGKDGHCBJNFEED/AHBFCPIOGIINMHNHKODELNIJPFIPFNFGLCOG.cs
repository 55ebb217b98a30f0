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

        /// <summary>Whether the DTO names a panel.</summary>
        public static bool LCACHMOJPGEIACPGKCMKIJAHANGNMKENBFOD(GenericDTO dto) => dto.HasProperty198826();

        /// <summary>Whether the DTO names a circuit.</summary>
        public static bool EEEFNLOIJIKKMNDJNFECAAKGCFLDFBMDCECI(GenericDTO dto) => dto.HasProperty198840();
    }
}
