/*
 * Converts numeric values between units and answers unit-group and validity questions through
 * Revit's UnitUtils. Every adapted enum argument is converted to its Revit counterpart before the
 * call. Conversions run either between two display units or to and from Revit's internal units.
 * GetUnitGroup converts in both directions: the adapted unit type goes in as a Revit value, and
 * the Revit group comes back as an AdaptedUnitGroup.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IUnitUtilsImpl : IUnitUtils
    {
        /// <summary>
        /// The value is converted from currentUnitType to desiredUnitType; both must measure the
        /// same kind of quantity for the result to mean anything.
        /// </summary>
        public double Convert(double value, AdaptedDisplayUnitType currentUnitType, AdaptedDisplayUnitType desiredUnitType)
        {
            var tmpCurrentUnitType = ForgeTypeIdToEnumConverter.Convert(currentUnitType);
            var tmpDesiredUnitType = ForgeTypeIdToEnumConverter.Convert(desiredUnitType);
            return UnitUtils.Convert(value, tmpCurrentUnitType, tmpDesiredUnitType);
        }

        /// <summary>
        /// Internal units are the units Revit stores values in, which for length is feet. For
        /// example, 1.0 internal converted to millimetres gives 304.8.
        /// </summary>
        public double ConvertFromInternalUnits(double internalValue, AdaptedDisplayUnitType unit)
        {
            var tmp = ForgeTypeIdToEnumConverter.Convert(unit);
            return UnitUtils.ConvertFromInternalUnits(internalValue, tmp);
        }

        /// <summary>
        /// This is the inverse of ConvertFromInternalUnits, so 304.8 millimetres gives 1.0
        /// internal.
        /// </summary>
        public double ConvertToInternalUnits(double displayValue, AdaptedDisplayUnitType unit)
        {
            var tmp = ForgeTypeIdToEnumConverter.Convert(unit);
            return UnitUtils.ConvertToInternalUnits(displayValue, tmp);
        }

        public AdaptedUnitGroup GetUnitGroup(AdaptedUnitType unitType)
        {
            return ForgeTypeIdToEnumConverter.Convert(
                UnitUtils.GetUnitGroup(
                    ForgeTypeIdToEnumConverter.Convert(unitType))
            );
        }

        /// <summary>
        /// Checks whether secondaryUnit is an acceptable display unit for the primaryUnit unit
        /// type, such as millimetres for a length type.
        /// </summary>
        public bool IsValidUnit(AdaptedUnitType primaryUnit, AdaptedDisplayUnitType secondaryUnit)
        {
            var tmpPrimaryUnit = ForgeTypeIdToEnumConverter.Convert(primaryUnit);
            var tmpSecondaryUnit = ForgeTypeIdToEnumConverter.Convert(secondaryUnit);
            return UnitUtils.IsValidUnit(tmpPrimaryUnit, tmpSecondaryUnit);
        }
    }
}
