namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of a content download (index tsc-mepcontent).
    /// </summary>
    public class EcsContentDownload : FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument
    {
        public ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsContentArticle Article { get; set; }

        public string System { get; set; }

        public string Language { get; set; }

        public string Localization { get; set; }

        public string MepContentClient { get; set; }

        public string WidgetId { get; set; }
    }
}
