namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// Adds no members; exists as a distinct sealed article type.
    /// </summary>
    public sealed class ArticleModel : ArticleBaseModel
    {
    }
}
