// Stands in for Revit's API: Autodesk.Revit.DB.FamilyInstance.
namespace Autodesk.Revit.DB;

public class FamilyInstance : Element { }
