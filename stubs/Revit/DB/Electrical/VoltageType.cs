// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.VoltageType.
namespace Autodesk.Revit.DB.Electrical;

public class VoltageType : Autodesk.Revit.DB.ElementType { }
