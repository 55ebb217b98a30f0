// Stands in for Revit's API: Autodesk.Revit.DB.FormatOptions.
namespace Autodesk.Revit.DB;

public class FormatOptions { }
