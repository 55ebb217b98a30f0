namespace Logging
{
    /// <summary>
    /// Sends the add-in's log to one file at the given level: the file logger's log, moved to
    /// that file.
    /// </summary>
    public static class LoggerSetup
    {
        public static void Initialize(string logFile, Melvemex.Logger.Level level)
        {
            new FileLogger().SetLogFile(logFile, level);
        }
    }
}
