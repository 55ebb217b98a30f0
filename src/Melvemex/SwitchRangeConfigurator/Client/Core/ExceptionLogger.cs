using System;

namespace Melvemex.SwitchRangeConfigurator.Client.Core
{
    /// <summary>
    /// The commands' error log under another name: hands on to CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.
    /// </summary>
    public static class ExceptionLogger
    {
        public static void Log(string module, Exception exception)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.Error(module, exception);
        }
    }
}
