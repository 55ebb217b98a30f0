// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.DistributionSysType.
namespace Autodesk.Revit.DB.Electrical;

public class DistributionSysType : Autodesk.Revit.DB.ElementType { }
