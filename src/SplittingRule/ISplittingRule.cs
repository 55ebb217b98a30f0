using System.Text.RegularExpressions;

namespace SplittingRule
{
    /// <summary>
    /// How a text is split: the pattern of its parts, how each part is written, and what joins them.
    /// </summary>
    public interface ISplittingRule
    {
        Regex SplittingExpression { get; }

        string SeparatorCharacter { get; }

        string ConvertMatch(Match match);
    }
}
