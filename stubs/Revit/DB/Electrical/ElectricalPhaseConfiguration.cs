// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalPhaseConfiguration.
namespace Autodesk.Revit.DB.Electrical;

public enum ElectricalPhaseConfiguration { Wye = 1 }
