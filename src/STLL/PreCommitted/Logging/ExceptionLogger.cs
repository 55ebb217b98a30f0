using System;
using CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB;

namespace STLL.PreCommitted.Logging.Abstraction.Interfaces
{
    /// <summary>
    /// Logs a caught exception with the name of the step it came from; hands on to LogManager.
    /// </summary>
    public class ExceptionLogger
    {
        public static ExceptionLogger Instance { get; } = new ExceptionLogger();

        public void Log(string source, Exception exception)
        {
            LogManager.Error(source, exception);
        }
    }
}
