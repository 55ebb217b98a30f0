/*
 * Formats values to text and parses text to values through Revit's UnitFormatUtils. Each overload
 * converts the AdaptedUnitType to Revit's UnitType and forwards every other argument unchanged to
 * the UnitFormatUtils overload with the same shape. An adapted value that UnitType does not define
 * becomes UT_Undefined before the call.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IUnitFormatUtilsImpl : IUnitFormatUtils
    {
        /// <inheritdoc />
        public string Format(Units allUnits, AdaptedUnitType type, double value, bool maxAccuracy, bool forEditing)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // The text is Revit's formatting of value under the settings in allUnits for this unit
            // type, shaped by maxAccuracy and forEditing.
            return UnitFormatUtils.Format(allUnits, itemType, value, maxAccuracy, forEditing);
        }

        /// <inheritdoc />
        public string Format(Units allUnits, AdaptedUnitType type, double value, bool maxAccuracy, bool forEditing, FormatValueOptions valueOptions)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // Same as the overload above, with valueOptions handed on as given.
            return UnitFormatUtils.Format(allUnits, itemType, value, maxAccuracy, forEditing, valueOptions);
        }

        /// <inheritdoc />
        public bool TryParse(Units allUnits, AdaptedUnitType type, string valueString, out double value, out string errorMessage)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // Revit fills value and errorMessage, and the return says whether valueString parsed.
            return UnitFormatUtils.TryParse(allUnits, itemType, valueString, out value, out errorMessage);
        }

        /// <inheritdoc />
        public bool TryParse(Units allUnits, AdaptedUnitType type, string valueString, out double value)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // This form gives back only the success flag and the value, with no error text.
            return UnitFormatUtils.TryParse(allUnits, itemType, valueString, out value);
        }

        /// <inheritdoc />
        public bool TryParse(Units allUnits, AdaptedUnitType type, string valueString, ValueParsingOptions parsingOptions, out double value,
            out string errorMessage)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // parsingOptions goes to Revit unchanged, between the text and the out parameters.
            return UnitFormatUtils.TryParse(allUnits, itemType, valueString, parsingOptions, out value, out errorMessage);
        }

        /// <inheritdoc />
        public bool TryParse(Units allUnits, AdaptedUnitType type, string valueString, ValueParsingOptions parsingOptions, out double value)
        {
            var itemType = ForgeTypeIdToEnumConverter.Convert(type);
            // This is the options form without error text.
            return UnitFormatUtils.TryParse(allUnits, itemType, valueString, parsingOptions, out value);
        }
    }
}
