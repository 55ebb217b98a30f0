// Stands in for Revit's API: Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB;

public class ElementType : Element { }
