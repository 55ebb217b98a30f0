/*
 * Reads and writes unit settings on a Revit FormatOptions, converting between Revit's unit and
 * symbol type ids and the adapter's enums. SetSymbolType converts the adapted enum to a Revit id
 * before storing it. GetSymbolType converts the stored id back, with both passing through
 * ForgeTypeIdToEnumConverter.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IFormatOptionsImpl : IFormatOptions
    {
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.FormatOptions formatOptions)
        {
            return ForgeTypeIdToEnumConverter.ConvertToDisplayUnitType(formatOptions.GetUnitTypeId());
        }

        public void SetSymbolType(Autodesk.Revit.DB.FormatOptions formatOptions, AdaptedUnitSymbolType symbol)
        {
            var tmp = ForgeTypeIdToEnumConverter.Convert(symbol);
            formatOptions.SetSymbolTypeId(tmp);
        }

        public AdaptedUnitSymbolType GetSymbolType(Autodesk.Revit.DB.FormatOptions formatOptions)
        {
            return ForgeTypeIdToEnumConverter.ConvertToUnitSymbolType(formatOptions.GetSymbolTypeId());
        }
    }
}
