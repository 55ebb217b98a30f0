// Stands in for Revit's API: Autodesk.Revit.DB.Group.
namespace Autodesk.Revit.DB;

public class Group : Element { }
