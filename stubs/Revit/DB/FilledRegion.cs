// Stands in for Revit's API: Autodesk.Revit.DB.FilledRegion.
namespace Autodesk.Revit.DB;

public class FilledRegion : Element { }
