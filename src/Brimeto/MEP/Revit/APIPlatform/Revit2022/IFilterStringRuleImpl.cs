/*
 * Creates a Revit string filter rule from a value provider, an evaluator and the text to compare
 * against.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IFilterStringRuleImpl : IFilterStringRule
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="valueProvider">Inherited</param>
        /// <param name="evaluator">Inherited</param>
        /// <param name="ruleString">Inherited</param>
        /// <param name="caseSensitive">Inherited</param>
        public FilterStringRule Create(Autodesk.Revit.DB.FilterableValueProvider valueProvider, Autodesk.Revit.DB.FilterStringRuleEvaluator evaluator, string ruleString, bool caseSensitive)
        {
            // The rule is built from the provider, the evaluator and the string only.
            // caseSensitive is accepted to fit the interface but is not handed to the constructor.
            return new FilterStringRule(valueProvider, evaluator, ruleString);
        }

        public IFilterStringRuleImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
