using System;
using System.IO;
using CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB;
using Melvemex.Logger;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The logging facade writes through its default file logger; its parameter list comes in
    /// name/value pairs.
    /// </summary>
    public class LogManagerTests
    {
        [Fact]
        public void MessagesReachTheLogFile()
        {
            // Other tests may have pointed log4net elsewhere, so the file logger sets itself up anew.
            Type fileLogger = typeof(LogManager).Assembly.GetType("Logging.FileLogger");
            fileLogger.GetMethod("Reset").Invoke(null, null);
            LogManager.SetLogger((IJLogger)Activator.CreateInstance(fileLogger, true));
            string text = "p7-" + Guid.NewGuid().ToString("N");
            LogManager.Error("P7", text);
            string file = (string)fileLogger.GetProperty("Filename").GetValue(null);
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(text, reader.ReadToEnd());
            }
        }

        [Fact]
        public void TheStartsLogFileIsTheOneLogAtItsLevel()
        {
            // As in a new process: the start sets the log up before the libraries' first log call
            // creates the file logger.
            Type fileLogger = typeof(LogManager).Assembly.GetType("Logging.FileLogger");
            fileLogger.GetMethod("Reset").Invoke(null, null);
            string logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Logging.LoggerSetup.Initialize(logFile, Level.Info);
            LogManager.SetLogger((IJLogger)Activator.CreateInstance(fileLogger, true));

            LogManager.Debug("P7", "p7-debug");
            LogManager.Info("P7", "p7-info");

            Assert.Single(((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository(typeof(LogManager).Assembly)).Root.Appenders);
            string text = File.ReadAllText(logFile);
            Assert.Contains("p7-info", text);
            Assert.DoesNotContain("p7-debug", text);
        }

        [Fact]
        public void ParametersMustComeInPairs()
        {
            Assert.Throws<ArgumentException>(() => LogManager.InfoWithParameters("P7", LogMessages.START_EXECUTING, "m", "a", 1, "b"));
            Assert.Throws<ArgumentNullException>(() => LogManager.InfoWithParameters("P7", LogMessages.START_EXECUTING, "m"));
            Assert.Throws<ArgumentOutOfRangeException>(() => LogManager.InfoWithParameters("P7", (LogMessages)99, "m", "a", 1));
            Assert.Throws<ArgumentNullException>(() => LogManager.SetLogger(null));
        }
    }
}
