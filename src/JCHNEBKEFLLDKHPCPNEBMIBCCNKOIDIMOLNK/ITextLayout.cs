/*
 * Text layout contract that formats an event onto a TextWriter and reports content type, header,
 * footer and exception handling.
 */
using System.IO;
using log4net.Core;

namespace JCHNEBKEFLLDKHPCPNEBMIBCCNKOIDIMOLNK
{
	public interface ITextLayout
	{
		void Format(TextWriter writer, LoggingEvent loggingEvent);

		string ContentType { get; }

		string Header { get; }

		string Footer { get; }

		bool IgnoresException { get; }
	}
}
