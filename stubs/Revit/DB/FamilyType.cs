// Stands in for Revit's API: Autodesk.Revit.DB.FamilyType.
namespace Autodesk.Revit.DB;

public class FamilyType { }
