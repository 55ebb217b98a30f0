// Stands in for Revit's API: Autodesk.Revit.DB.Family.
namespace Autodesk.Revit.DB;

public class Family : Element { }
