// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.ElectricalSystem.
namespace Autodesk.Revit.DB.Electrical;

public class ElectricalSystem : Autodesk.Revit.DB.Element { }
