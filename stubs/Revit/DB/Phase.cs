// Stands in for Revit's API: Autodesk.Revit.DB.Phase.
namespace Autodesk.Revit.DB;

public class Phase : Element { }
