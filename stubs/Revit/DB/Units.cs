// Stands in for Revit's API: Autodesk.Revit.DB.Units.
namespace Autodesk.Revit.DB;

public class Units
{
    public Units(UnitSystem unitSystem) { UnitSystem = unitSystem; }
    public UnitSystem UnitSystem { get; }
}
