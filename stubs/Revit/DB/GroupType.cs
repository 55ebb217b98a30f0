// Stands in for Revit's API: Autodesk.Revit.DB.GroupType.
namespace Autodesk.Revit.DB;

public class GroupType : ElementType { }
