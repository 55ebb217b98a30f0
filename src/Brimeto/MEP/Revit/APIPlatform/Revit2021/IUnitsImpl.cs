/*
 * Reads and replaces the FormatOptions that a Revit Units object holds for one unit type. The
 * adapter's AdaptedUnitType is converted to Revit's identifier first.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IUnitsImpl : IUnits
    {
        public FormatOptions GetFormatOptions(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            return units.GetFormatOptions(tmpUnitType);
        }

        /// <summary>
        /// Uses the same conversion as GetFormatOptions, so options read for an adapted unit type
        /// can be written back under that same value.
        /// </summary>
        public void SetFormatOptions(Autodesk.Revit.DB.Units units, AdaptedUnitType unitType,
            FormatOptions formatOptions)
        {
            var tmpUnitType = ForgeTypeIdToEnumConverter.Convert(unitType);
            units.SetFormatOptions(tmpUnitType, formatOptions);
        }
    }
}
