// Stands in for Revit's API: Autodesk.Revit.DB.FamilyParameter.
namespace Autodesk.Revit.DB;

public class FamilyParameter { }
