/*
 * Layout contract that writes a logging event as text to a writer, exposing content type, header,
 * footer and whether it ignores exceptions.
 */
using System.IO;
using log4net.Core;

namespace JCHNEBKEFLLDKHPCPNEBMIBCCNKOIDIMOLNK
{
	public interface ITextEventLayout
	{
		void Format(TextWriter writer, LoggingEvent loggingEvent);

		string ContentType { get; }

		string Header { get; }

		string Footer { get; }

		bool IgnoresException { get; }
	}
}
