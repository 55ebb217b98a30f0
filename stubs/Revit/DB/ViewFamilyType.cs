// Stands in for Revit's API: Autodesk.Revit.DB.ViewFamilyType.
namespace Autodesk.Revit.DB;

public class ViewFamilyType : ElementType { }
