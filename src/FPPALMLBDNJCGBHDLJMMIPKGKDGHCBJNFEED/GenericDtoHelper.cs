using Melvemex.Shared.General.TransferLayer;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The GenericDTO helpers: hand on to GenericDtoExtensions.
    /// </summary>
    public static class GenericDtoHelper
    {
        public static bool IsSpecialType(GenericDTO dto) => dto.IsSpecialType();

        public static GenericDTO GetFirstReferencedDto(GenericDTO dto, int index) => dto.GetFirstReferencedDto(index);

        public static bool TryGetNumber(GenericDTO dto, out string number) => dto.TryGetNumber(out number);

        /// <summary>Whether the DTO names a panel.</summary>
        public static bool HasPanel(GenericDTO dto) => dto.HasProperty198826();

        /// <summary>Whether the DTO names a circuit.</summary>
        public static bool HasCircuit(GenericDTO dto) => dto.HasProperty198840();
    }
}
