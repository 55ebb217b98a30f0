/*
 * Implements the unit-conversion adapter over Revit's static UnitUtils methods. Adapted unit enums
 * are turned into Revit's DisplayUnitType and UnitType by integer value, using the converter from
 * the Revit2020 namespace. A value that Revit's enum does not define becomes the undefined member
 * before the call.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;
using Brimeto.MEP.Revit.APIPlatform.Revit2020;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2019
{
    /// <inheritdoc />
    public class IUnitUtilsImpl : IUnitUtils
    {
        /// <inheritdoc />
        public double Convert(double value, AdaptedDisplayUnitType currentUnitType, AdaptedDisplayUnitType desiredUnitType)
        {
            // An adapted value with no matching DisplayUnitType number becomes DUT_UNDEFINED, and
            // UnitUtils receives that.
            var fromUnit = ForgeTypeIdToEnumConverter.Convert(currentUnitType);
            var toUnit = ForgeTypeIdToEnumConverter.Convert(desiredUnitType);
            return UnitUtils.Convert(value, fromUnit, toUnit);
        }

        /// <inheritdoc />
        public double ConvertFromInternalUnits(double value, AdaptedDisplayUnitType unitType)
        {
            var displayUnit = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitUtils.ConvertFromInternalUnits(value, displayUnit);
        }

        /// <inheritdoc />
        public double ConvertToInternalUnits(double value, AdaptedDisplayUnitType unitType)
        {
            var displayUnit = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitUtils.ConvertToInternalUnits(value, displayUnit);
        }

        /// <inheritdoc />
        public AdaptedUnitGroup GetUnitGroup(AdaptedUnitType unitType)
        {
            var revitUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            // The UnitGroup that Revit returns is cast back to AdaptedUnitGroup by number, with no
            // range check.
            return ForgeTypeIdToEnumConverter.Convert(UnitUtils.GetUnitGroup(revitUnitType));
        }

        /// <inheritdoc />
        public bool IsValidDisplayUnit(AdaptedUnitType unitType, AdaptedDisplayUnitType displayUnitType)
        {
            // An unknown unit type becomes UT_Undefined and an unknown display unit becomes
            // DUT_UNDEFINED, and both still reach IsValidDisplayUnit.
            var revitUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            var revitDisplayUnit = ForgeTypeIdToEnumConverter.Convert(displayUnitType);
            return UnitUtils.IsValidDisplayUnit(revitUnitType, revitDisplayUnit);
        }
    }
}
