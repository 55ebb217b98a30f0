using System;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// The view models' error log: hands on to CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.
    /// </summary>
    public static class Logger
    {
        public static void LogError(string message, Exception exception)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.Error(message, exception);
        }

        public static void Error(string message, Exception exception)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.Error(message, exception);
        }
    }
}
