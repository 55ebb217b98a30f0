// Stands in for Revit's API: Autodesk.Revit.DB.Electrical.Conduit.
namespace Autodesk.Revit.DB.Electrical;

public class Conduit : MEPCurve { }
