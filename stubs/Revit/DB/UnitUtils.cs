// Stands in for Revit's API: Autodesk.Revit.DB.UnitUtils.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public static class UnitUtils
{
    const double Foot = 0.3048;

    static readonly Dictionary<string, double> perInternal = new Dictionary<string, double>
    {
        ["Feet"] = 1, ["Inches"] = 12, ["Meters"] = Foot, ["Decimeters"] = Foot * 10, ["Centimeters"] = Foot * 100, ["Millimeters"] = Foot * 1000,
        ["SquareFeet"] = 1, ["SquareMeters"] = Foot * Foot, ["SquareCentimeters"] = Foot * Foot * 1e4, ["SquareMillimeters"] = Foot * Foot * 1e6,
        ["CubicFeet"] = 1, ["CubicMeters"] = Foot * Foot * Foot, ["Liters"] = Foot * Foot * Foot * 1000,
        ["Degrees"] = 180 / Math.PI, ["Radians"] = 1,
        ["CubicMetersPerHour"] = Foot * Foot * Foot * 3600, ["LitersPerSecond"] = Foot * Foot * Foot * 1000, ["MetersPerSecond"] = Foot,
        ["Pascals"] = 1 / Foot, ["Kilopascals"] = 1 / Foot / 1000,
        ["Volts"] = Foot * Foot, ["Kilovolts"] = Foot * Foot / 1000, ["Watts"] = Foot * Foot, ["Kilowatts"] = Foot * Foot / 1000,
        ["VoltAmperes"] = Foot * Foot, ["KilovoltAmperes"] = Foot * Foot / 1000,
    };

    internal static string Key(DisplayUnitType unit) => unit == DisplayUnitType.DUT_DECIMAL_DEGREES ? "Degrees"
        : string.Concat(unit.ToString().Substring(4).Split('_').Select(w => w.Substring(0, 1) + w.Substring(1).ToLowerInvariant()));

    internal static string Key(ForgeTypeId id) => id.TypeId.Substring(id.TypeId.IndexOf(':') + 1);
    internal static ForgeTypeId ToUnitTypeId(DisplayUnitType unit) => new ForgeTypeId("autodesk.unit.unit:" + Key(unit));

    static double FromInternal(double value, string key) =>
        key == "Celsius" ? value - 273.15 : key == "Fahrenheit" ? value * 9 / 5 - 459.67 : value * (perInternal.TryGetValue(key, out var f) ? f : 1);

    static double ToInternal(double value, string key) =>
        key == "Celsius" ? value + 273.15 : key == "Fahrenheit" ? (value + 459.67) * 5 / 9 : value / (perInternal.TryGetValue(key, out var f) ? f : 1);

    public static double ConvertFromInternalUnits(double value, DisplayUnitType unit) => FromInternal(value, Key(unit));
    public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => FromInternal(value, Key(unitTypeId));
    public static double ConvertToInternalUnits(double value, DisplayUnitType unit) => ToInternal(value, Key(unit));
    public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => ToInternal(value, Key(unitTypeId));
    public static double Convert(double value, DisplayUnitType from, DisplayUnitType to) => FromInternal(ToInternal(value, Key(from)), Key(to));
    public static double Convert(double value, ForgeTypeId from, ForgeTypeId to) => FromInternal(ToInternal(value, Key(from)), Key(to));

    public static bool IsSpec(ForgeTypeId id) => id.TypeId.StartsWith("autodesk.spec.aec:");
    public static bool IsUnit(ForgeTypeId id) => id.TypeId.StartsWith("autodesk.unit.unit:");
    public static bool IsSymbol(ForgeTypeId id) => id.TypeId.StartsWith("autodesk.unit.symbol:");
    public static bool IsMeasurableSpec(ForgeTypeId id) => IsSpec(id) && !Key(id).Contains('.');
    public static bool IsValidUnit(ForgeTypeId specTypeId, ForgeTypeId unitTypeId) => IsMeasurableSpec(specTypeId) && IsUnit(unitTypeId);
    public static bool IsValidUnit(UnitType unitType, DisplayUnitType displayUnitType) => IsValidDisplayUnit(unitType, displayUnitType);
    public static bool IsValidDisplayUnit(UnitType unitType, DisplayUnitType displayUnitType) => unitType != UnitType.UT_Undefined && displayUnitType != DisplayUnitType.DUT_UNDEFINED;

    public static UnitGroup GetUnitGroup(UnitType unitType) => UnitGroup.Common;

    public static UnitGroup GetUnitGroup(ForgeTypeId specTypeId)
    {
        var key = Key(specTypeId);
        return key.StartsWith("Hvac") || key == "AirFlow" || key == "DuctSize" ? UnitGroup.HVAC
            : key.StartsWith("Electrical") || key == "Current" || key == "Illuminance" || key == "LuminousFlux" ? UnitGroup.Electrical
            : key.StartsWith("Piping") || key.StartsWith("Pipe") ? UnitGroup.Piping
            : UnitGroup.Common;
    }

    public static ForgeTypeId GetDiscipline(ForgeTypeId specTypeId) => GetUnitGroup(specTypeId) switch
    {
        UnitGroup.HVAC => DisciplineTypeId.Hvac,
        UnitGroup.Electrical => DisciplineTypeId.Electrical,
        UnitGroup.Piping => DisciplineTypeId.Piping,
        _ => DisciplineTypeId.Common
    };

    public static IList<ForgeTypeId> GetAllDisciplines() => new List<ForgeTypeId>
    {
        DisciplineTypeId.Common, DisciplineTypeId.Structural, DisciplineTypeId.Hvac, DisciplineTypeId.Electrical,
        DisciplineTypeId.Piping, DisciplineTypeId.Energy, DisciplineTypeId.Architecture, DisciplineTypeId.Infrastructure
    };
}
