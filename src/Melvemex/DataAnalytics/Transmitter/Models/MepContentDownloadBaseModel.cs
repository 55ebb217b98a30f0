/*
 * Shared fields for the MepContent download records: the article, system, language code,
 * localization, client name and widget id, added to the file name.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public abstract class MepContentDownloadBaseModel : DownloadModel
    {
        public MepContentArticleModel Article { get; set; }

        public string System { get; set; }

        public string LanguageCode { get; set; }

        public string Localization { get; set; }

        public string MepContentClient { get; set; }

        public string WidgetId { get; set; }
    }
}
