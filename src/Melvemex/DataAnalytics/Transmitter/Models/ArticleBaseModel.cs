namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// Article identification shared by the article models.
    /// </summary>
    public abstract class ArticleBaseModel
    {
        public string Manufacturer { get; set; }

        public string Gln { get; set; }

        public string ArticleNumber { get; set; }

        public string Gtin { get; set; }

        public string Description { get; set; }

        public string Series { get; set; }

        public string ProductLine { get; set; }
    }
}
