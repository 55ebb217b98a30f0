// Stands in for Revit's API: Autodesk.Revit.DB.UnitGroup.
namespace Autodesk.Revit.DB;

public enum UnitGroup { Common = 0, Structural = 1, HVAC = 2, Electrical = 3, Piping = 4 }
