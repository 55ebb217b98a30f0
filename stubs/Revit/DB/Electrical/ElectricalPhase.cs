// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalPhase.
namespace Autodesk.Revit.DB.Electrical;

public enum ElectricalPhase { SinglePhase = 0, ThreePhase = 1 }
