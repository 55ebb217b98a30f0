// Stands in for Revit's API: Autodesk.Revit.DB.DimensionType.
namespace Autodesk.Revit.DB;

public class DimensionType : LineAndTextAttrSymbol { }
