/*
 * Creates a Revit FilterStringRule from a value provider, a string evaluator, the comparison text
 * and a case flag, passing them to the Revit constructor in the same order.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IFilterStringRuleImpl : IFilterStringRule
    {
        public Autodesk.Revit.DB.FilterStringRule Create(Autodesk.Revit.DB.FilterableValueProvider valueProvider, Autodesk.Revit.DB.FilterStringRuleEvaluator evaluator, string ruleString, bool matchCase)
        {
            return new FilterStringRule(valueProvider, evaluator, ruleString, matchCase);
        }
    }
}
