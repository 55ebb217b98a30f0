// Stands in for Revit's API: Autodesk.Revit.DB.ValueParsingOptions.
namespace Autodesk.Revit.DB;

public class ValueParsingOptions { }
