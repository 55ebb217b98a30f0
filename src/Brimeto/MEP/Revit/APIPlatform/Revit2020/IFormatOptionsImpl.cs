/*
 * Reads display units and reads or writes the unit symbol of a FormatOptions object, converting
 * between Revit and adapted enums by integer value.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IFormatOptionsImpl : IFormatOptions
    {
        /// <inheritdoc />
        public AdaptedDisplayUnitType GetDisplayUnits(FormatOptions R)
        {
            return ForgeTypeIdToEnumConverter.Convert(R.DisplayUnits);
        }

        /// <inheritdoc />
        public void SetUnitSymbol(FormatOptions R, AdaptedUnitSymbolType value)
        {
            // An adapted symbol that UnitSymbolType does not define becomes UST_NONE, and that is
            // what gets written to the options.
            var symbol = ForgeTypeIdToEnumConverter.Convert(value);
            R.UnitSymbol = symbol;
        }

        /// <inheritdoc />
        public AdaptedUnitSymbolType GetUnitSymbol(FormatOptions R)
        {
            // The read direction casts with no range check.
            return ForgeTypeIdToEnumConverter.Convert(R.UnitSymbol);
        }
    }
}
