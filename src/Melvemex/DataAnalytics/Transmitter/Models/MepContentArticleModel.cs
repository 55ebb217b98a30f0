/*
 * Article details extended with its category and group names.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class MepContentArticleModel : ArticleBaseModel
    {
        public string Category { get; set; }

        public string Group { get; set; }
    }
}
