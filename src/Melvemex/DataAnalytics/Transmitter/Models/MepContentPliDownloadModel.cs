/*
 * Download record that also names the user and whether they are internal.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class MepContentPliDownloadModel : MepContentDownloadBaseModel
    {
        public string StsUserId { get; set; }

        public bool IsInternalUser { get; set; }
    }
}
