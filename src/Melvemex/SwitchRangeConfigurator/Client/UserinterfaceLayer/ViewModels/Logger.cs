using System;
using Melvemex.SharedUtilities;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// The view models' error log: hands on to the add-in's log.
    /// </summary>
    public static class Logger
    {
        public static void LogError(string message, Exception exception)
        {
            LogMessage.Error(message, exception);
        }

        public static void Error(string message, Exception exception)
        {
            LogMessage.Error(message, exception);
        }
    }
}
