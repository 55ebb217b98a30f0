// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.CircuitType.
namespace Autodesk.Revit.DB.Electrical;

public enum CircuitType { Circuit = 0 }
