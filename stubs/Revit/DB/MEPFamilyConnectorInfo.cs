// Stands in for Revit's API: Autodesk.Revit.DB.MEPFamilyConnectorInfo.
namespace Autodesk.Revit.DB;

public class MEPFamilyConnectorInfo { }
