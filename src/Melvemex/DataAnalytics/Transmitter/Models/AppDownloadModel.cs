/*
 * Download record that also carries the client's identity and version details.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class AppDownloadModel : DownloadModel
    {
        public ClientModel Client { get; set; }
    }
}
