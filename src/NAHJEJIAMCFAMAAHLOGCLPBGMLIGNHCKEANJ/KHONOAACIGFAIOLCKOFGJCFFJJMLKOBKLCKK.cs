using Melvemex.DataAnalytics.Transmitter.Models;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Sends analytics events; DataAnalyticsTransmission.DataAnalyticsTransmitter implements it.
    /// </summary>
    public interface KHONOAACIGFAIOLCKOFGJCFFJJMLKOBKLCKK
    {
        void Transmit(AppEventModel model);

        void Transmit(ProjectInformationModel model);
    }
}
