/*
 * Creates a Revit FilterStringRule by passing the value provider, evaluator, rule text and
 * case-sensitivity flag to its constructor in that order.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IFilterStringRuleImpl : IFilterStringRule
    {
        /// <inheritdoc />
        public FilterStringRule Create(FilterableValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString, bool caseSensitive)
        {
            return new FilterStringRule(valueProvider, evaluator, ruleString, caseSensitive);
        }
    }
}
