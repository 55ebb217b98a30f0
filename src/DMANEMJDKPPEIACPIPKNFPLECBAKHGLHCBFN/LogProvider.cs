namespace DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN;

using System;
using Melvemex.DataAnalytics.Transmitter.Logging;

/// <summary>
/// Hands out loggers by name; each one writes through the log4net logger of that name.
/// </summary>
internal static class LogProvider
{
    public static ILog GetLogger(string name) => new Log4NetLog(log4net.LogManager.GetLogger(name));

    private sealed class Log4NetLog : ILog
    {
        private readonly log4net.ILog log;

        public Log4NetLog(log4net.ILog log)
        {
            this.log = log;
        }

        public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
        {
            string message = formatParameters.Length == 0 ? messageFunc() : string.Format(messageFunc(), formatParameters);
            switch (logLevel)
            {
                case LogLevel.Trace:
                case LogLevel.Debug:
                    log.Debug(message, exception);
                    break;
                case LogLevel.Info:
                    log.Info(message, exception);
                    break;
                case LogLevel.Warn:
                    log.Warn(message, exception);
                    break;
                case LogLevel.Error:
                    log.Error(message, exception);
                    break;
                default:
                    log.Fatal(message, exception);
                    break;
            }
            return true;
        }
    }
}
