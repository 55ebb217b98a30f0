/*
 * Base download record that adds the downloaded file's name to the entity data.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class DownloadModel : EntityModel
    {
        public string FileName { get; set; }
    }
}
