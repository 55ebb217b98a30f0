// Stands in for Revit's API: Autodesk.Revit.DB.UnitFormatUtils.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB;

public static class UnitFormatUtils
{
    public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) => Format(units.GetFormatOptions(specTypeId), units, value, null);
    public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing, FormatValueOptions options) => Format(units.GetFormatOptions(specTypeId), units, value, options);
    public static string Format(Units units, ForgeTypeId specTypeId, double value, bool maxAccuracy, bool forEditing) => Format(units.GetFormatOptions(specTypeId), units, value, null);
    public static string Format(Units units, ForgeTypeId specTypeId, double value, bool maxAccuracy, bool forEditing, FormatValueOptions options) => Format(units.GetFormatOptions(specTypeId), units, value, options);
    public static string Format(Units units, UnitType unitType, double value, bool maxAccuracy, bool forEditing) => Format(units.GetFormatOptions(unitType), units, value, null);
    public static string Format(Units units, UnitType unitType, double value, bool maxAccuracy, bool forEditing, FormatValueOptions options) => Format(units.GetFormatOptions(unitType), units, value, options);

    static string Format(FormatOptions format, Units units, double value, FormatValueOptions options)
    {
        format = options?.GetFormatOptions() ?? format;
        var display = UnitUtils.ConvertFromInternalUnits(value, format.GetUnitTypeId());
        var digits = (int)Math.Max(0, Math.Round(-Math.Log10(format.Accuracy)));
        var text = Math.Round(display, digits).ToString("F" + digits, CultureInfo.InvariantCulture);
        if (units.DecimalSymbol == DecimalSymbol.Comma) text = text.Replace('.', ',');
        return options?.AppendUnitSymbol == true && !format.GetSymbolTypeId().Empty() ? text + " " + UnitUtils.Key(format.GetSymbolTypeId()) : text;
    }

    public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, out double value) => Parse(units.GetFormatOptions(specTypeId), units, text, out value, out _);
    public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, out double value, out string message) => Parse(units.GetFormatOptions(specTypeId), units, text, out value, out message);
    public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, ValueParsingOptions options, out double value) => Parse(options?.GetFormatOptions() ?? units.GetFormatOptions(specTypeId), units, text, out value, out _);
    public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, ValueParsingOptions options, out double value, out string message) => Parse(options?.GetFormatOptions() ?? units.GetFormatOptions(specTypeId), units, text, out value, out message);
    public static bool TryParse(Units units, UnitType unitType, string text, out double value) => Parse(units.GetFormatOptions(unitType), units, text, out value, out _);
    public static bool TryParse(Units units, UnitType unitType, string text, out double value, out string message) => Parse(units.GetFormatOptions(unitType), units, text, out value, out message);
    public static bool TryParse(Units units, UnitType unitType, string text, ValueParsingOptions options, out double value) => Parse(options?.GetFormatOptions() ?? units.GetFormatOptions(unitType), units, text, out value, out _);
    public static bool TryParse(Units units, UnitType unitType, string text, ValueParsingOptions options, out double value, out string message) => Parse(options?.GetFormatOptions() ?? units.GetFormatOptions(unitType), units, text, out value, out message);

    static bool Parse(FormatOptions format, Units units, string text, out double value, out string message)
    {
        var number = (text ?? "").Trim();
        var symbol = format.GetSymbolTypeId().Empty() ? null : UnitUtils.Key(format.GetSymbolTypeId());
        if (symbol != null && number.EndsWith(symbol)) number = number.Substring(0, number.Length - symbol.Length).Trim();
        if (units.DecimalSymbol == DecimalSymbol.Comma) number = number.Replace(',', '.');
        if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var display))
        {
            value = UnitUtils.ConvertToInternalUnits(display, format.GetUnitTypeId());
            message = null;
            return true;
        }
        value = 0;
        message = "Invalid value: " + text;
        return false;
    }
}
