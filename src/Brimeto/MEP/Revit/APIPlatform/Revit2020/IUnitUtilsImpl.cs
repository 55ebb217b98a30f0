/*
 * Implements the unit-conversion adapter over Revit's UnitUtils. Adapted display units and unit
 * types are converted to Revit enums by integer value before each call. An undefined value becomes
 * DUT_UNDEFINED or UT_Undefined. GetUnitGroup casts Revit's answer back to AdaptedUnitGroup.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IUnitUtilsImpl : IUnitUtils
    {
        /// <inheritdoc />
        public double Convert(double value, AdaptedDisplayUnitType currentUnitType, AdaptedDisplayUnitType desiredUnitType)
        {
            var currUnitType = ForgeTypeIdToEnumConverter.Convert(currentUnitType);
            var designUnitType = ForgeTypeIdToEnumConverter.Convert(desiredUnitType);
            // The value is converted from the first unit to the second, both as translated, so an
            // unknown unit on either side reaches Revit as DUT_UNDEFINED.
            return UnitUtils.Convert(value, currUnitType, designUnitType);
        }

        /// <inheritdoc />
        public double ConvertFromInternalUnits(double value, AdaptedDisplayUnitType unitType)
        {
            var apiEnum = ForgeTypeIdToEnumConverter.Convert(unitType);
            // Turns a value in Revit's internal units into the given display unit.
            return UnitUtils.ConvertFromInternalUnits(value, apiEnum);
        }

        /// <inheritdoc />
        public double ConvertToInternalUnits(double value, AdaptedDisplayUnitType unitType)
        {
            var apiEnum = ForgeTypeIdToEnumConverter.Convert(unitType);
            // This is the inverse of the method above, taking a value in the display unit into
            // internal units.
            return UnitUtils.ConvertToInternalUnits(value, apiEnum);
        }

        /// <inheritdoc />
        public AdaptedUnitGroup GetUnitGroup(AdaptedUnitType unitType)
        {
            // The unit type goes in through the checked conversion, and the returned group comes
            // back through an unchecked cast.
            return ForgeTypeIdToEnumConverter.Convert(UnitUtils.GetUnitGroup(ForgeTypeIdToEnumConverter.Convert(unitType)));
        }

        /// <inheritdoc />
        public bool IsValidDisplayUnit(AdaptedUnitType unitType, AdaptedDisplayUnitType displayUnitType)
        {
            // An unknown unit type becomes UT_Undefined and an unknown display unit becomes
            // DUT_UNDEFINED before validation.
            var itemType = ForgeTypeIdToEnumConverter.Convert(unitType);
            var displayItemType = ForgeTypeIdToEnumConverter.Convert(displayUnitType);
            return UnitUtils.IsValidDisplayUnit(itemType, displayItemType);
        }
    }
}
