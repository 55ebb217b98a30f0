namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// An article of an analytics record.
    /// </summary>
    public class EcsArticle
    {
        public string Manufacturer { get; set; }

        public string Gln { get; set; }

        public string ArticleNumber { get; set; }

        public string Gtin { get; set; }

        public string Description { get; set; }

        public string Series { get; set; }

        public string ProductLine { get; set; }

        public string Type { get; set; }
    }
}
