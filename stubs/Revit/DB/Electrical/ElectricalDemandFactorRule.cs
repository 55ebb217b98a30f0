// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalDemandFactorRule.
namespace Autodesk.Revit.DB.Electrical;

public enum ElectricalDemandFactorRule { Constant = 0 }
