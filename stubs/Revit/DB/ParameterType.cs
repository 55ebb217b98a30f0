// Stands in for Revit's API: Autodesk.Revit.DB.ParameterType.
namespace Autodesk.Revit.DB;

public enum ParameterType
{
    Invalid = 0,
    Text = 1,
    Integer = 2,
    Length = 4,
    YesNo = 5,
    ElectricalPotential = 6,
    ElectricalPower = 7,
    ElectricalDemandFactor = 8,
    LoadClassification = 9
}
