// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalSystemType.
namespace Autodesk.Revit.DB.Electrical;

public enum ElectricalSystemType
{
    UndefinedSystemType = 0,
    Data = 1,
    PowerCircuit = 6,
    PowerBalanced = 3,
    PowerUnBalanced = 4,
    Security = 2,
    FireAlarm = 7,
    NurseCall = 8,
    Controls = 9,
    Communication = 10
}
