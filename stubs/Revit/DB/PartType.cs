// Stands in for Revit's API: Autodesk.Revit.DB.PartType.
namespace Autodesk.Revit.DB;

public enum PartType
{
    Union = 1,
    Offset = 2,
    TapAdjustable = 3,
    PanelBoard = 4,
    SwitchBoard = 5,
    OtherPanel = 6
}
