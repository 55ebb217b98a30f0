// Stands in for Revit's API: Autodesk.Revit.DB.FilterStringRuleEvaluator.
namespace Autodesk.Revit.DB;

public abstract class FilterStringRuleEvaluator { }
