using System;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// The dialog's error log under another name: hands on to CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.
    /// </summary>
    public static class LogManager
    {
        public static void LogException(string message, Exception exception)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.Error(message, exception);
        }
    }
}
