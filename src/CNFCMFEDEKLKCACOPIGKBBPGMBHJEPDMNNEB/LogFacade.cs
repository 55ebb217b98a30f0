using Melvemex.Logger;

namespace CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB
{
    /// <summary>
    /// The logging facade under the name its callers use; hands on to LogManager.
    /// </summary>
    public static class LogFacade
    {
        public static IJLogger CurrentLogger => LogManager.CurrentLogger;

        public static void Error(string module, LogMessages messageType, string message)
        {
            LogManager.Error(module, messageType, message);
        }
    }
}
