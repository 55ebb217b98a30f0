/*
 * Formats numbers as text and parses text into numbers using a document's Units, with the unit
 * type given as the program's own enum. Every overload converts that enum to a ForgeTypeId and
 * then forwards its remaining arguments, in order, to the matching UnitFormatUtils call. The two
 * Format overloads differ only in the extra FormatValueOptions. The four TryParse overloads differ
 * in whether ValueParsingOptions are supplied and whether the failure message is returned.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IUnitFormatUtilsImpl : IUnitFormatUtils
    {
        public string Format(
            Units units,
            AdaptedUnitType unitType,
            double value,
            bool maxAccuracy,
            bool forEditing 
            )
        {
            // maxAccuracy plays no part in the result. Only units, the converted type, the value
            // and forEditing reach UnitFormatUtils.Format.
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            return UnitFormatUtils.Format(
                    units,
                    Forge_unitType,
                    value,
                    forEditing);
        }
        public string Format(
            Units units,
            AdaptedUnitType unitType,
            double value,
            bool maxAccuracy,
            bool forEditing,
            FormatValueOptions options)
        {
            // This overload matches the one above, with options passed as the last argument.
            // maxAccuracy is again not forwarded.
            ForgeTypeId AdaptedModule_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            return UnitFormatUtils.Format(
                    units,
                    AdaptedModule_unitType,
                    value,
                    forEditing,
                    options);
        }
        /// <summary>
        /// Custom method
        /// </summary>
        public bool TryParse(
            Units units,
            AdaptedUnitType unitType,
            string stringToParse,
            out double value,
            out string message)
        {
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            // The return value and both outs come straight from Revit. This method adds no checks
            // of its own, so for an unparsable string the caller gets Revit's false result and
            // Revit's message.
            return UnitFormatUtils.TryParse(
                                     units,
                                     Forge_unitType,
                                     stringToParse,
                                     out value,
                                     out message);
        }
        public bool TryParse(
            Units units,
            AdaptedUnitType unitType,
            string stringToParse,
            out double value)
        {
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            // This variant omits the message out, for callers that only need success and the
            // number.
            return UnitFormatUtils.TryParse(
                                units,
                                Forge_unitType,
                                stringToParse,
                                out value);
        }
        public bool TryParse(
            Units units,
            AdaptedUnitType unitType,
            string stringToParse,
            ValueParsingOptions parsingOptions,
            out double value,
            out string message)
        {
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            // parsingOptions are passed through unchanged, placed between the string and the outs
            // as Revit's overload expects.
            return UnitFormatUtils.TryParse(
                                        units,
                                        Forge_unitType,
                                        stringToParse,
                                        parsingOptions,
                                        out value,
                                        out message);
        }
        public bool TryParse(
            Units units,
            AdaptedUnitType unitType,
            string stringToParse,
            ValueParsingOptions parsingOptions,
            out double value)
        {
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            // This overload takes the same options but has no message out; only the bool and the
            // value come back.
            return UnitFormatUtils.TryParse(
                                units,
                                Forge_unitType,
                                stringToParse,
                                parsingOptions,
                                out value);
        }

        public IUnitFormatUtilsImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
