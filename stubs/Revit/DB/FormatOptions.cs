// Stands in for Revit's API: Autodesk.Revit.DB.FormatOptions.
using System;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FormatOptions
{
    ForgeTypeId unit = UnitTypeId.General;
    ForgeTypeId symbol = new ForgeTypeId();

    public FormatOptions() { }
    public FormatOptions(ForgeTypeId unitTypeId) { unit = unitTypeId; UseDefault = false; }
    public FormatOptions(DisplayUnitType displayUnits) : this(UnitUtils.ToUnitTypeId(displayUnits)) { }

    public bool UseDefault { get; set; } = true;
    public double Accuracy { get; set; } = 0.01;

    public ForgeTypeId GetUnitTypeId() => unit;
    public ForgeTypeId GetSymbolTypeId() => symbol;
    public void SetSymbolTypeId(ForgeTypeId symbolTypeId) => symbol = symbolTypeId;

    public DisplayUnitType DisplayUnits
    {
        get => Enum.GetValues(typeof(DisplayUnitType)).Cast<DisplayUnitType?>().FirstOrDefault(d => UnitUtils.Key(d.Value) == UnitUtils.Key(unit)) ?? DisplayUnitType.DUT_UNDEFINED;
        set => unit = UnitUtils.ToUnitTypeId(value);
    }

    public UnitSymbolType UnitSymbol { get; set; } = UnitSymbolType.UST_NONE;
}
