// Stands in for Revit's API: Autodesk.Revit.DB.UnitGroup.
namespace Autodesk.Revit.DB;

public enum UnitGroup {  }
