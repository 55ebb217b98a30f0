/*
 * Gets or sets the FormatOptions that a Units object holds for one unit type, given as the adapted
 * enum.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IUnitsImpl : IUnits
    {
        /// <inheritdoc />
        public FormatOptions GetFormatOptions(Units R, AdaptedUnitType type)
        {
            // An undefined adapted value becomes UT_Undefined, which is the key Revit looks up.
            var unitType = ForgeTypeIdToEnumConverter.Convert(type);
            return R.GetFormatOptions(unitType);
        }

        /// <inheritdoc />
        public void SetFormatOptions(Units R, AdaptedUnitType type, FormatOptions options)
        {
            // The options are stored under the converted unit type, so UT_Undefined is used for an
            // unknown value.
            var unitType = ForgeTypeIdToEnumConverter.Convert(type);
            R.SetFormatOptions(unitType, options);
        }
    }
}
