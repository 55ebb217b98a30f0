// Stands in for Revit's API: Autodesk.Revit.DB.FamilySymbol.
namespace Autodesk.Revit.DB;

public class FamilySymbol : ElementType { }
