/*
 * Pairs an element's location with the article it holds.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class ElementModel
    {
        public LocationModel Location { get; set; }

        public ArticleModel Article { get; set; }
    }
}
