// Stands in for Revit's API: Autodesk.Revit.DB.FormatValueOptions.
namespace Autodesk.Revit.DB;

public class FormatValueOptions { }
