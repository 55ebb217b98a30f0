/*
 * Writes the program's log messages to a rolling file through log4net, behind the logger interface
 * the class implements. The constructor fills static defaults and calls Configure, which attaches
 * one RollingFileAppender to the log4net root logger and caches an ILog; a static flag turns later
 * Configure calls into no-ops until Reset clears it. Each logging method prefixes the module name
 * and a separator string, and typed messages are filled into a template chosen by FormatMessage.
 * All state is static, so every instance shares one file, one level and one cached logger.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Melvemex.Logger;

namespace Logging
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients reach the class only through its implemented
	/// interface, and the fixed Guid is its COM class identifier.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4B425605-4382-4D4C-A509-5A47D1E358F0")]
	internal class FileLogger : CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.IJLogger
	{
		/// <summary>
		/// The defaults must be set before Configure, which reads Filename, Level and Type. A later
		/// instance rewrites these statics to the defaults, but Configure then returns early while
		/// the configured flag is set, so the existing appender and logger level stay as they were.
		/// </summary>
		public FileLogger()
		{
			RuntimeSupport.Startup.Initialize();
			Type = typeof(object);
			Level = Level.Debug;
			Filename = DefaultFilename;
			Configure();
		}

		/// <summary>
		/// GetFolderPath returns an empty string when the application-data folder is unavailable;
		/// that case uses one fixed name on its own, and the other case nests three fixed segments
		/// under that folder.
		/// </summary>
		private static string DefaultFilename
		{
			get
			{
				string text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				if (string.IsNullOrEmpty(text))
				{
					text = EncodedStrings.Table.Get(253150);
				}
				else
				{
					text = Path.Combine(text, EncodedStrings.Table.Get(2116));
					text = Path.Combine(text, EncodedStrings.Table.Get(2138));
					text = Path.Combine(text, EncodedStrings.Table.Get(253208));
				}
				return text;
			}
		}

		/// <summary>
		/// Setters are private, so outside code changes the file only through SetLogFile and the
		/// level only through SetLevel.
		/// </summary>
		public static string Filename
		{
			get
			{
				return FileLogger.filename;
			}
			private set
			{
				FileLogger.filename = value;
			}
		}

		public static Level Level
		{
			get
			{
				return FileLogger.currentLevel;
			}
			private set
			{
				FileLogger.currentLevel = value;
			}
		}

		public static Type Type
		{
			get
			{
				return FileLogger.loggerType;
			}
			private set
			{
				FileLogger.loggerType = value;
			}
		}

		public void Debug(string module, string customMessage)
		{
			FileLogger.log.Debug(module + EncodedStrings.Table.Get(21854) + customMessage);
		}

		public void Debug(string module, Melvemex.Logger.LogMessages messageType, string message)
		{
			// Removing Environment.NewLine keeps a multi-line SQL statement on one log line; on
			// Windows "SELECT *\r\nFROM T" becomes "SELECT *FROM T". A bare "\n" there is not
			// removed.
			if (messageType == Melvemex.Logger.LogMessages.SQL_STRING)
			{
				FileLogger.log.Debug(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(Melvemex.Logger.LogMessages.SQL_STRING, new string[]
				{
					message.Replace(Environment.NewLine, "")
				}));
				return;
			}
			FileLogger.log.Debug(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(messageType, new string[]
			{
				message
			}));
		}

		/// <summary>
		/// Only SQL_PARAMETERS reads both values; every other message type reads just the first, so
		/// value goes unused.
		/// </summary>
		public void Debug(string module, Melvemex.Logger.LogMessages messageType, string parameter, string value)
		{
			FileLogger.log.Debug(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(messageType, new string[]
			{
				parameter,
				value
			}));
		}

		public void Error(string module, Exception e)
		{
			// The exception goes to log4net as its own argument rather than being joined into the
			// text, so the layout renders its details and stack trace.
			FileLogger.log.Error(module + EncodedStrings.Table.Get(21854), e);
		}

		public void Error(string module, string customMessage)
		{
			FileLogger.log.Error(module + EncodedStrings.Table.Get(21854) + customMessage);
		}

		public void Error(string module, Melvemex.Logger.LogMessages messageType, string message)
		{
			if (messageType == Melvemex.Logger.LogMessages.SQL_STRING)
			{
				FileLogger.log.Error(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(Melvemex.Logger.LogMessages.SQL_STRING, new string[]
				{
					message.Replace(Environment.NewLine, "")
				}));
				return;
			}
			// Messages other than SQL_STRING are written as given, with no FormatMessage template.
			FileLogger.log.Error(module + EncodedStrings.Table.Get(21854) + message);
		}

		public void Fatal(string module, Melvemex.Logger.LogMessages messageType, string message)
		{
			FileLogger.log.Fatal(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(messageType, new string[]
			{
				message
			}));
		}

		public void Fatal(string module, Melvemex.Logger.LogMessages messageType, string message, Exception ex)
		{
			FileLogger.log.Fatal(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(messageType, new string[]
			{
				message
			}), ex);
		}

		public void Fatal(string module, Exception ex)
		{
			FileLogger.log.Fatal(module + EncodedStrings.Table.Get(21854), ex);
		}

		public void GetLevel(out Level level)
		{
			// Any level other than Debug, Info, Error or Fatal is returned as Level.All.
			level = FileLogger.FromLog4NetLevel(((Logger)FileLogger.log.Logger).Level);
		}

		public void Info(string module, Melvemex.Logger.LogMessages messageType, string message)
		{
			FileLogger.log.Info(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(messageType, new string[]
			{
				message
			}));
		}

		public void Info(string module, string customMessage)
		{
			FileLogger.log.Info(module + EncodedStrings.Table.Get(21854) + customMessage);
		}

		public void SetLogFile(string logFilename, Level level)
		{
			if (string.IsNullOrWhiteSpace(logFilename))
			{
				throw new ArgumentNullException(EncodedStrings.Table.Get(253238));
			}
			if (!Path.IsPathRooted(logFilename))
			{
				// A blank name throws ArgumentNullException and a relative path throws
				// ArgumentException; both happen before any logging state is touched.
				throw new ArgumentException(EncodedStrings.Table.Get(253238));
			}
			// Clears the configured flag so Configure builds a new appender for the new file; the
			// earlier appender leaves the root logger, so the log moves rather than doubles.
			FileLogger.Reset();
			((Hierarchy)LogManager.GetRepository()).Root.RemoveAllAppenders();
			// The level is set before Configure because Configure copies the static Level onto the
			// new root logger.
			this.SetLevel(level);
			FileLogger.Filename = logFilename;
			FileLogger.Configure();
		}

		public void SetLevel(Level level)
		{
			// This sets the level on the cached logger only, not on the root. For example,
			// Level.Info maps to log4net Info, so later Debug calls are dropped.
			log4net.Core.Level log4netLevel = FileLogger.ToLog4NetLevel(level);
			((Logger)FileLogger.log.Logger).Level = log4netLevel;
			FileLogger.Level = level;
		}

		/// <summary>
		/// Every module writes through the one file log, so a module's level is the log's level.
		/// </summary>
		public void SetModuleLevel(string module, Level level)
		{
			this.SetLevel(level);
		}

		public void Warning(string module, string customMessage)
		{
			FileLogger.log.Warn(module + EncodedStrings.Table.Get(21854) + customMessage);
		}

		public void Warning(string module, Melvemex.Logger.LogMessages messageType, string message)
		{
			if (messageType == Melvemex.Logger.LogMessages.SQL_STRING)
			{
				FileLogger.log.Warn(module + EncodedStrings.Table.Get(21854) + FileLogger.FormatMessage(Melvemex.Logger.LogMessages.SQL_STRING, new string[]
				{
					message.Replace(Environment.NewLine, "")
				}));
				return;
			}
			FileLogger.log.Warn(module + EncodedStrings.Table.Get(21854) + message);
		}

		public static void Reset()
		{
			// Only the flag is cleared; appenders already attached to the root stay there until a
			// caller removes them.
			FileLogger.configured = false;
		}

		public void ReadLevelFromConfiguration()
		{
			// A missing or empty setting leaves the current level in place, while unrecognised
			// text becomes Level.All through ParseLevel.
			string text = this.GetAppSetting(EncodedStrings.Table.Get(253264));
			if (!string.IsNullOrEmpty(text))
			{
				Level level = FileLogger.ParseLevel(text);
				this.SetLevel(level);
			}
		}

		private static void Configure()
		{
			if (FileLogger.configured)
			{
				return;
			}
			// ActivateOptions must follow the property assignments, because log4net applies layout
			// and appender settings only when it is called.
			PatternLayout patternLayout = new PatternLayout
			{
				ConversionPattern = AppSettings.Instance[EncodedStrings.Table.Get(253284)] ?? EncodedStrings.Table.Get(253284)
			};
			patternLayout.ActivateOptions();
			Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
			RollingFileAppender rollingFileAppender = new RollingFileAppender();
			rollingFileAppender.Layout = patternLayout;
			rollingFileAppender.AppendToFile = true;
			// Composite rolling starts a new file both when the date pattern changes and when the
			// size limit is reached, keeping up to 14 rolled backups.
			rollingFileAppender.RollingStyle = RollingFileAppender.RollingMode.Composite;
			rollingFileAppender.MaxSizeRollBackups = 14;
			rollingFileAppender.DatePattern = AppSettings.Instance[EncodedStrings.Table.Get(253384)] ?? EncodedStrings.Table.Get(253384);
			rollingFileAppender.MaximumFileSize = EncodedStrings.Table.Get(253404);
			// With a static file name the active file always keeps Filename, and rolled copies get
			// the suffix placed before the extension.
			rollingFileAppender.StaticLogFileName = true;
			rollingFileAppender.File = FileLogger.Filename;
			rollingFileAppender.PreserveLogFileNameExtension = true;
			// MinimalLock opens the file only for each write, so other processes can open it
			// between writes.
			rollingFileAppender.LockingModel = new FileAppender.MinimalLock();
			rollingFileAppender.ActivateOptions();
			hierarchy.Root.AddAppender(rollingFileAppender);
			hierarchy.Root.Level = FileLogger.ToLog4NetLevel(FileLogger.Level);
			hierarchy.Configured = true;
			// The logger is named after Type, which is object unless changed before the first
			// Configure.
			FileLogger.log = LogManager.GetLogger(FileLogger.Type);
			((Logger)FileLogger.log.Logger).Level = hierarchy.Root.Level;
			FileLogger.configured = true;
		}

		private static log4net.Core.Level ToLog4NetLevel(Level level)
		{
			if (level == Level.Debug)
			{
				return log4net.Core.Level.Debug;
			}
			if (level == Level.Info)
			{
				return log4net.Core.Level.Info;
			}
			if (level == Level.Error)
			{
				return log4net.Core.Level.Error;
			}
			if (level == Level.Fatal)
			{
				return log4net.Core.Level.Fatal;
			}
			// Every level without its own branch, Level.All included, maps to log4net All, which
			// lets every message through.
			return log4net.Core.Level.All;
		}

		private static Level ParseLevel(string text)
		{
			// Comparison is exact and case-sensitive, so text that differs only in case falls
			// through to Level.All.
			if (text == EncodedStrings.Table.Get(253416))
			{
				return Level.Debug;
			}
			if (text == EncodedStrings.Table.Get(253430))
			{
				return Level.Info;
			}
			if (text == EncodedStrings.Table.Get(18522))
			{
				return Level.Error;
			}
			if (text == EncodedStrings.Table.Get(253442))
			{
				return Level.Fatal;
			}
			return Level.All;
		}

		private static Level FromLog4NetLevel(log4net.Core.Level level)
		{
			if (level == log4net.Core.Level.Debug)
			{
				return Level.Debug;
			}
			if (level == log4net.Core.Level.Info)
			{
				return Level.Info;
			}
			if (level == log4net.Core.Level.Error)
			{
				return Level.Error;
			}
			if (level == log4net.Core.Level.Fatal)
			{
				return Level.Fatal;
			}
			return Level.All;
		}

		private static string FormatMessage(Melvemex.Logger.LogMessages messageType, params string[] additionalParameters)
		{
			// Each case fills a composite format string from the table. SQL_PARAMETERS needs two
			// entries and the rest need one, so a shorter array throws IndexOutOfRangeException. A
			// type with no case yields an empty string, which leaves only the module prefix on the
			// line.
			switch (messageType)
			{
			case Melvemex.Logger.LogMessages.FINISH_EXECUTING:
				return string.Format(EncodedStrings.Table.Get(253456), additionalParameters[0]);
			case Melvemex.Logger.LogMessages.START_EXECUTING:
				return string.Format(EncodedStrings.Table.Get(253504), additionalParameters[0]);
			case Melvemex.Logger.LogMessages.SQL_STRING:
				return string.Format(EncodedStrings.Table.Get(253546), additionalParameters[0]);
			case Melvemex.Logger.LogMessages.SQL_PARAMETERS:
				return string.Format(EncodedStrings.Table.Get(253630), additionalParameters[0], additionalParameters[1]);
			case Melvemex.Logger.LogMessages.FATAL:
				return string.Format(EncodedStrings.Table.Get(253672), additionalParameters[0]);
			default:
				return string.Empty;
			}
		}

		private string GetAppSetting(string key)
		{
			// A missing key returns null. A present value still goes through string.Format with no
			// arguments, so "{{" collapses to "{" and a placeholder such as "{0}" throws
			// FormatException.
			string text = ConfigurationManager.AppSettings[key];
			if (text != null)
			{
				return string.Format(text, new object[0]);
			}
			return null;
		}

		/// <summary>
		/// Set by Configure and cleared by Reset; it stops a second appender from being added to
		/// the root.
		/// </summary>
		private static bool configured;

		/// <summary>
		/// Null until the first Configure call, which every logging method relies on having run.
		/// </summary>
		private static ILog log;

		private static string filename;

		private static Level currentLevel;

		private static Type loggerType;
	}
}
