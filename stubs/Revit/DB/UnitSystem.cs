// Stands in for Revit's API: Autodesk.Revit.DB.UnitSystem.
namespace Autodesk.Revit.DB;

public enum UnitSystem { Metric = 1 }
