/*
 * Formats and parses unit-bearing values through Revit's UnitFormatUtils. Each overload first
 * converts the adapter's AdaptedUnitType into the Revit unit identifier and then forwards the
 * remaining arguments. The Format overloads differ only in whether FormatValueOptions are
 * supplied. The TryParse overloads differ in whether ValueParsingOptions are supplied and whether
 * an error message is returned.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IUnitFormatUtilsImpl : IUnitFormatUtils
    {
        public string Format(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, double value, bool maxAccuracy,
            bool roundToNonZeroPlaces)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            // The Units argument supplies the format settings that decide how the value is
            // rendered as text.
            return UnitFormatUtils.Format(units, tmpUnitType, value, roundToNonZeroPlaces);
        }

        public string Format(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, double value, bool maxAccuracy,
            bool roundToNonZeroPlaces, FormatValueOptions formatValueOptions)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            // FormatValueOptions let the caller format this one value differently from the
            // settings held in Units.
            return UnitFormatUtils.Format(units, tmpUnitType, value, roundToNonZeroPlaces, formatValueOptions);
        }

        /// <summary>
        /// Revit reports text it cannot parse by returning false and filling errorMsg with the
        /// reason.
        /// </summary>
        public bool TryParse(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, string text, out double value,
            out string errorMsg)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitFormatUtils.TryParse(units, tmpUnitType, text, out value, out errorMsg);
        }

        /// <summary>
        /// Same as the overload above but without an error message, for callers that only need
        /// success or failure.
        /// </summary>
        public bool TryParse(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, string text, out double value)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitFormatUtils.TryParse(units, tmpUnitType, text, out value);
        }

        /// <summary>
        /// ValueParsingOptions let the caller adjust how this text is parsed instead of relying
        /// only on the settings in Units.
        /// </summary>
        public bool TryParse(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, string text,
            ValueParsingOptions valueParsingOptions, out double value, out string errorMsg)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitFormatUtils.TryParse(units, tmpUnitType, text, valueParsingOptions, out value, out errorMsg);
        }

        public bool TryParse(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType, string text,
            ValueParsingOptions valueParsingOptions, out double value)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            return UnitFormatUtils.TryParse(units, tmpUnitType, text, valueParsingOptions, out value);
        }
    }
}
