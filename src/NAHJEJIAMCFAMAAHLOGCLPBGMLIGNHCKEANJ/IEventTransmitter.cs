using Melvemex.DataAnalytics.Transmitter.Models;

namespace NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ
{
    /// <summary>
    /// Sends analytics events; DataAnalyticsTransmission.DataAnalyticsTransmitter implements it.
    /// </summary>
    public interface IEventTransmitter
    {
        void Transmit(AppEventModel model);

        void Transmit(ProjectInformationModel model);
    }
}
