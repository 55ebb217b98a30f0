using Melvemex.DataAnalytics.Transmitter.Models;

namespace Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces
{
    /// <summary>
    /// Service calls about the licence: the usage protocol and the log-off.
    /// </summary>
    public interface ISaCLicensingService
    {
        void HandleProtocol(AppEventType eventType, string details);

        void HandleLogOff();
    }
}
