namespace Melvemex.DataAnalytics.Transmitter.Logging
{
    /// <summary>
    /// Severity of a message handed to a logger from the log provider.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
