// Stands in for Revit's API: Autodesk.Revit.DB.Units.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Units
{
    readonly Dictionary<string, FormatOptions> options = new Dictionary<string, FormatOptions>();

    public Units(UnitSystem unitSystem)
    {
        UnitSystem = unitSystem;
        var metric = unitSystem == UnitSystem.Metric;
        options[SpecTypeId.Length.TypeId] = new FormatOptions(metric ? UnitTypeId.Millimeters : UnitTypeId.Feet);
        options[SpecTypeId.Area.TypeId] = new FormatOptions(metric ? UnitTypeId.SquareMeters : UnitTypeId.SquareFeet);
        options[SpecTypeId.Volume.TypeId] = new FormatOptions(metric ? UnitTypeId.CubicMeters : UnitTypeId.CubicFeet);
        options[SpecTypeId.Angle.TypeId] = new FormatOptions(UnitTypeId.Degrees);
        options[SpecTypeId.ElectricalPotential.TypeId] = new FormatOptions(UnitTypeId.Volts);
        options[SpecTypeId.ElectricalPower.TypeId] = new FormatOptions(UnitTypeId.Watts);
    }

    public UnitSystem UnitSystem { get; }
    public DecimalSymbol DecimalSymbol { get; set; } = DecimalSymbol.Dot;

    public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => options.TryGetValue(specTypeId.TypeId, out var o) ? o : new FormatOptions();
    public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions formatOptions) => options[specTypeId.TypeId] = formatOptions;
    public FormatOptions GetFormatOptions(UnitType unitType) => GetFormatOptions(Spec(unitType));
    public void SetFormatOptions(UnitType unitType, FormatOptions formatOptions) => SetFormatOptions(Spec(unitType), formatOptions);

    static ForgeTypeId Spec(UnitType unitType) => new ForgeTypeId("autodesk.unittype:" + (int)unitType);
}
