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
            // The rule is built with case sensitivity set to false, whatever value caseSensitive
            // holds.
            return new FilterStringRule(valueProvider, evaluator, ruleString, false);
        }
    }
}
