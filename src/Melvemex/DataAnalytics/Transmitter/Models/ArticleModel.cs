namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// Adds the manufacturer's article type.
    /// </summary>
    public sealed class ArticleModel : ArticleBaseModel
    {
        public string Type { get; set; }
    }
}
