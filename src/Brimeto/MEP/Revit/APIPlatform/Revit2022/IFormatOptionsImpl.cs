/*
 * Reads and writes unit formatting settings on a Revit FormatOptions object in terms of the
 * program's own enums. The display-unit getter and the symbol getter convert ForgeTypeIds to
 * enums, and the symbol setter converts the other way. A symbol that is set and then read back
 * therefore passes through both converter directions.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IFormatOptionsImpl : IFormatOptions
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="formatOptions">Inherited</param>
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.FormatOptions formatOptions)
        {
            var unitTypeId = formatOptions.GetUnitTypeId();
            // The conversion depends only on the unit id stored in these options.
            return ForgeTypeIdToEnumConverter.AsAdaptedDisplayUnitType(unitTypeId);
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="formatOptions">Inherited</param>
        /// <param name="symbolType">Inherited</param>
        public void SetSymbolType(Autodesk.Revit.DB.FormatOptions formatOptions, AdaptedUnitSymbolType symbolType)
        {
            var symbolTypeId = ForgeTypeIdToEnumConverter.GetForgeTypeId(symbolType);
            // The change lands only on the FormatOptions object passed in. Nothing here writes it
            // back to a Units object or to a document.
            formatOptions.SetSymbolTypeId(symbolTypeId);
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="formatOptions">Inherited</param>
        public AdaptedUnitSymbolType GetSymbolType(Autodesk.Revit.DB.FormatOptions formatOptions)
        {
            return ForgeTypeIdToEnumConverter.AsAdaptedUnitSymbolType(formatOptions.GetSymbolTypeId());
        }

        public IFormatOptionsImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
