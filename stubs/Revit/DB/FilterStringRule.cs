// Stands in for Revit's API: Autodesk.Revit.DB.FilterStringRule.
namespace Autodesk.Revit.DB;

public class FilterStringRule { }
