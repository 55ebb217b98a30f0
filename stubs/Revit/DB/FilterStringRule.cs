// Stands in for Revit's API: Autodesk.Revit.DB.FilterStringRule.
namespace Autodesk.Revit.DB;

public class FilterStringRule
{
    public FilterStringRule(FilterableValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString) : this(valueProvider, evaluator, ruleString, false) { }

    public FilterStringRule(FilterableValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString, bool caseSensitive)
    {
        ValueProvider = valueProvider; Evaluator = evaluator; RuleString = ruleString; CaseSensitive = caseSensitive;
    }

    public FilterableValueProvider ValueProvider { get; }
    public FilterStringRuleEvaluator Evaluator { get; }
    public string RuleString { get; }
    public bool CaseSensitive { get; }
}
