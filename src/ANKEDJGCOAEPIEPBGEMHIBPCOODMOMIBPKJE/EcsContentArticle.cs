namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// A content article of an analytics record.
    /// </summary>
    public class EcsContentArticle
    {
        public string Manufacturer { get; set; }

        public string Gln { get; set; }

        public string ArticleNumber { get; set; }

        public string Gtin { get; set; }

        public string Description { get; set; }

        public string Series { get; set; }

        public string ProductLine { get; set; }

        public string Category { get; set; }

        public string Group { get; set; }
    }
}
