// Stands in for Revit's API: Autodesk.Revit.DB.MEPCurve.
namespace Autodesk.Revit.DB;

public class MEPCurve : Element { }
