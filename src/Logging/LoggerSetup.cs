using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Logging
{
    /// <summary>
    /// Sends the add-in's log to one file at the given level.
    /// </summary>
    public static class LoggerSetup
    {
        public static void Initialize(string logFile, Melvemex.Logger.Level level)
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = logFile,
                AppendToFile = true,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "5MB",
                Layout = layout,
            };
            appender.ActivateOptions();

            var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(LoggerSetup).Assembly);
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = ToLog4NetLevel(level);
            hierarchy.Configured = true;
        }

        private static log4net.Core.Level ToLog4NetLevel(Melvemex.Logger.Level level)
        {
            switch (level)
            {
                case Melvemex.Logger.Level.Debug:
                    return log4net.Core.Level.Debug;
                case Melvemex.Logger.Level.Info:
                    return log4net.Core.Level.Info;
                case Melvemex.Logger.Level.Error:
                    return log4net.Core.Level.Error;
                case Melvemex.Logger.Level.Fatal:
                    return log4net.Core.Level.Fatal;
                default:
                    return log4net.Core.Level.All;
            }
        }
    }
}
