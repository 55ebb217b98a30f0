/*
 * Writes timestamped, colour-coded log entries into an HTML file and forwards the same messages to
 * a shared ILog instance. start_log must run before file output can succeed: Init opens or
 * recreates the file and stores the writer in the static m_writer that every write helper shares.
 * Each write goes through PrepareWrite and EndWrite, which keep the file ending in closing body
 * and html tags by seeking back over them, writing, and appending them again. LogException turns
 * exception chains into one message per top-level or aggregate-inner exception. end_log writes a
 * closing session marker and clears the started flag.
 */
using ALBLLogManager;
using Autodesk.Revit.UI;
using Melvemex.Shared.General.Exceptions;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;


namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	public class Logger
	{

		/// <summary>
		/// Set by Init and cleared by Uninit; ViewLog opens the file only while this holds a path.
		/// </summary>
		private static string _strLogFileName = null;
		/// <summary>
		/// Every public write method also sends its message here, so these messages reach it even
		/// when the HTML file could not be opened.
		/// </summary>
		private static readonly ILog LOG_INSTANCE = new LogSingleton().Instance;
		/// <summary>
		/// Set only when Init succeeds, so a failed start leaves the logger unstarted and start_log
		/// can be retried.
		/// </summary>
		private static bool isStarted = false;
		private static StreamWriter m_writer = null;

		#region Static function

		/// <summary>
		/// Process.Start with a bare file path hands the HTML file to the application associated
		/// with its type; any failure goes to AMCManager.CriticalErrorMessage instead of
		/// propagating.
		/// </summary>
		public static void ViewLog()
		{
			if (!string.IsNullOrEmpty(_strLogFileName))
			{
				try
				{
					Process.Start(_strLogFileName);
				}
				catch (Exception e)
				{
					AMCManager.CriticalErrorMessage(e);
				}
			}
		}

		public static void start_log(string sPath)
		{
			if (!isStarted)
			{
				if (Init(sPath))
				{
					isStarted = true;
				}
				// Runs even when Init failed, so the ILog side gets an empty entry on every start
				// attempt made while unstarted.
				LOG_INSTANCE.InfoAlways("");
			}
		}

		/// <summary>
		/// The write_internal_* methods reach only the ILog instance, never the HTML file.
		/// </summary>
		public static void write_internal_comment_always(string strMessage)
		{
			LOG_INSTANCE.InfoAlways(strMessage);
		}

		public static void write_internal_comment(string strMessage)
		{
			LOG_INSTANCE.Info(strMessage);
		}

		public static void write_internal_warning(string strMessage)
		{
			LOG_INSTANCE.Warning(strMessage);
		}

		public static void write_internal_error(string strMessage)
		{
			LOG_INSTANCE.Error(strMessage);
		}

		public static void write_comment(string strMessage, params object[] args)
		{
			// Formatting is skipped without args, so a message with literal braces like "a {b}"
			// passes through unchanged; with args, "{0} walls" and 3 gives "3 walls".
			var message = args.Length == 0 ? strMessage : string.Format(strMessage, args);
			WriteLine("Black", message);
			LOG_INSTANCE.Info(message);
		}

		public static void write_warning(string strMessage, params object[] args)
		{
			var message = args.Length == 0 ? strMessage : string.Format(strMessage, args);
			WriteLine("Orange", message);
			LOG_INSTANCE.Warning(message);
		}

		public static void write_error(string strMessage, params object[] args)
		{
			var message = args.Length == 0 ? strMessage : string.Format(strMessage, args);
			WriteLine("Red", message);
			LOG_INSTANCE.Error(message);
		}

		public static void LogException(Exception e)
		{
			LogException(e, false);
		}

		public static void LogException(Exception e, bool bAsWarning)
		{
			LogException(e, bAsWarning, 0);
		}

		static private void LogException(Exception e, bool bAsWarning, int indentLevel)
		{
			FormatExceptionMessage(e);

			// Each nesting level adds three underscores, so an exception two aggregates deep is
			// prefixed with six.
			var message = string.Empty.PadRight(3 * indentLevel, '_') + e.Message + GetDataString(e);

			if (!(e is AggregateException))
			{
				var ex = e.InnerException;
				while (ex != null)
				{
					FormatExceptionMessage(ex);
					message += "\n" + ex.Message;
					// The walk stops after an AggregateException's own message, because its
					// children are logged separately by the recursion at the end of the outer
					// call.
					ex = !(ex is AggregateException) ? ex.InnerException : null;
				}
			}

			if (bAsWarning)
				write_warning(message);
			else
				write_error(message);

			// The parent message is written before the loop, so it appears above its children in
			// the log.
			if (e is AggregateException aggregateException)
				foreach (var innerException in aggregateException.InnerExceptions)
					LogException(innerException, bAsWarning, indentLevel + 1);
		}

		static private string GetDataString(Exception exception)
		{
			var message = string.Empty;

			// Each Data entry becomes "key: value"; with entries A=1 and B=2 the result is "\n\t•
			// A: 1,\n\t\t• B: 2\n", and with none it stays empty.
			var keyValuePairList = exception.Data.Cast<DictionaryEntry>().Select(
				dictionaryEntry => dictionaryEntry.Key + ": " + dictionaryEntry.Value).ToList();

			if (keyValuePairList.Count > 0)
				message = "\n\t• " + string.Join(",\n\t\t• ", keyValuePairList) + "\n";

			return message;
		}

		public static void end_log()
		{
			if (isStarted)
			{
				if (Uninit())
				{
					isStarted = false;
				}
				LOG_INSTANCE.InfoAlways("");
			}
		}

		public static bool IsAlreadyInUse()
		{
			return isStarted;
		}

		#endregion Static function

		#region Private..

		static private void FormatExceptionMessage(Exception e)
		{
			// EDaltavoException instances get Deserialize called before their Message is read.
			if (e is EDaltavoException ee)
			{
				ee.Deserialize();
			}
		}

		static private bool Init(string sPath)
		{
			try
			{
				// A missing file or one over 8 * 1024 * 1024 = 8,388,608 bytes is created or
				// truncated and given a fresh HTML skeleton whose tail PrepareWrite relies on.
				if (File.Exists(sPath) == false || (new FileInfo(sPath)).Length > 8 * 1024 * 1024)
				{
					m_writer = new StreamWriter(new FileStream(sPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
					m_writer.Write("<html>\r\n");
					m_writer.Write("<head>\r\n</head>\r\n");
					m_writer.Write("<body>\r\n");
					m_writer.Write("</body>\r\n</html>\r\n");
					WriteStartLogSession();
				}
				else
				{
					if (!isStarted) m_writer = new StreamWriter(new FileStream(sPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
					WriteStartLogSession();
				}

				_strLogFileName = sPath;
				// Set after the session header because that header uses only Write; from here on
				// WriteLine ends each entry with an HTML line break.
				m_writer.NewLine = "<br>";
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		static private bool Uninit()
		{
			// Cleared before writing so ViewLog stops opening the file even if the closing marker
			// fails.
			_strLogFileName = null;

			try
			{
				PrepareWrite();
				WriteEndLogSession();
				EndWrite();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		static private bool WriteLine(string strColor, string strMessage)
		{
			try
			{
				// DateTime.Now.ToString() uses the current culture, so the timestamp layout
				// follows the machine settings.
				String sTime = DateTime.Now.ToString() + " : ";

				PrepareWrite();
				m_writer.Write(string.Format("<FONT color={0}>", strColor));
				m_writer.WriteLine(sTime + strMessage);
				m_writer.Write("</FONT>");
				EndWrite();
			}
			catch (Exception)
			{
				// Any failure, including m_writer still being null because start_log was never
				// called, yields false instead of an exception.
				return false;
			}
			return true;
		}

		static private void WriteStartLogSession()
		{
			PrepareWrite();
			m_writer.Write("<FONT color=Gray>");
			m_writer.Write("*******************************************Start journal " + DateTime.Now.ToString() + "********************************************");
			m_writer.Write("</FONT>");
			EndWrite();
		}

		static private void WriteEndLogSession()
		{
			PrepareWrite();
			m_writer.Write("<FONT color=Gray>");
			m_writer.Write("*******************************************End journal " + DateTime.Now.ToString() + "********************************************");
			m_writer.Write("</FONT>");
			EndWrite();
		}

		static private void PrepareWrite()
		{
			m_writer.Flush();
			// The closing tags are 18 ASCII characters, which the default UTF-8 StreamWriter
			// writes as 18 bytes, so seeking that far back from the end lands exactly on
			// "</body>". Flushing first ensures buffered text is already in the stream before the
			// position moves.
			m_writer.BaseStream.Seek(-"</body>\r\n</html>\r\n".Length, SeekOrigin.End);
		}

		static private void EndWrite()
		{
			// Restores the closing tags after every write, so the file on disk is a complete HTML
			// document between calls.
			m_writer.Write("</body>\r\n</html>\r\n");
			m_writer.Flush();
		}

		#endregion Private..
	}
}
