using System;
using log4net;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Writes to the log that LoggerSetup configured.
    /// </summary>
    public static class LogMessage
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(LogMessage));

        public static void Error(string message, Exception exception)
        {
            Log.Error(message, exception);
        }

        public static void Info(string message)
        {
            Log.Info(message);
        }
    }
}
