namespace ALBLLogManager
{
	/// <summary>
	/// Gives the one internal log, which writes to the add-in's log4net log.
	/// </summary>
	public class LogSingleton
	{
		private static readonly ILog instance = new Log4NetLog();

		public ILog Instance => instance;

		private sealed class Log4NetLog : ILog
		{
			private readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(LogSingleton));

			// An info level above every threshold, so the message is written whatever level the log is set to.
			private static readonly log4net.Core.Level infoAlways = new log4net.Core.Level(int.MaxValue - 1, "INFO");

			public void InfoAlways(string message) => log.Logger.Log(typeof(LogSingleton), infoAlways, message, null);

			public void Info(string message) => log.Info(message);

			public void Warning(string message) => log.Warn(message);

			public void Error(string message) => log.Error(message);
		}
	}
}
