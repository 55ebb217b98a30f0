namespace DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN;

using System;
using Melvemex.DataAnalytics.Transmitter.Logging;

internal static class LogExtensions
{
    public static void Info(this ILog logger, string message) => logger.Log(LogLevel.Info, () => message);

    public static void ErrorException(this ILog logger, string message, Exception exception) => logger.Log(LogLevel.Error, () => message, exception);
}
