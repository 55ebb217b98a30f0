// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalPhaseConfiguration.
namespace Autodesk.Revit.DB.Electrical;

public enum ElectricalPhaseConfiguration { Undefined = 0, Wye = 1, Delta = 2 }
