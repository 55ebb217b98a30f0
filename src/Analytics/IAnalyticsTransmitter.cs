using Melvemex.DataAnalytics.Transmitter.Models;

namespace Analytics
{
    /// <summary>
    /// Sends the add-in's usage events to the analytics service.
    /// </summary>
    public interface IAnalyticsTransmitter
    {
        void Send(AppEventModel model);
    }
}
