// Stands in for Revit's API: Autodesk.Revit.DB.DecimalSymbol.
namespace Autodesk.Revit.DB;

public enum DecimalSymbol { Dot = 0, Comma = 1 }
