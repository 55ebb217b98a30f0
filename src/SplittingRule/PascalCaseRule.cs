/*
 * Splits text with a regular expression loaded from a string table, capitalizes the first
 * character of each match, and uses no separator.
 */
using System.Text.RegularExpressions;

namespace SplittingRule
{
    public class PascalCaseRule : ISplittingRule
    {
        private readonly Regex splittingExpression;

        public Regex SplittingExpression => splittingExpression;

        public string SeparatorCharacter => string.Empty;

        public string ConvertMatch(Match match)
        {
            // Only the first character is upper-cased and the rest is kept as is, so a match
            // "word" becomes "Word".
            return match.Value[0].ToString().ToUpper() + match.Value.Substring(1);
        }

        public PascalCaseRule()
        {
            ModuleInitializer.Instance.Initialize();
            splittingExpression = new Regex(StringTable.Instance.Get(298108));
        }
    }
}
