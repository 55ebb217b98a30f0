// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalDemandFactorDefinition.
namespace Autodesk.Revit.DB.Electrical;

public class ElectricalDemandFactorDefinition : Autodesk.Revit.DB.Element { }
