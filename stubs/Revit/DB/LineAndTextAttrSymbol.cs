// Stands in for Revit's API: Autodesk.Revit.DB.LineAndTextAttrSymbol.
namespace Autodesk.Revit.DB;

public class LineAndTextAttrSymbol : ElementType { }
