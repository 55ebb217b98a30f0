using System;
using Melvemex.SharedUtilities;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Logging
{
    /// <summary>
    /// The configurator's error log: hands on to the add-in's log.
    /// </summary>
    public static class Logger
    {
        public static void LogError(string message, Exception exception)
        {
            LogMessage.Error(message, exception);
        }
    }
}
