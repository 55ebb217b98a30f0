/*
 * Appender contract with a settable name, single-event appending and Close.
 */
using log4net.Core;

namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
	public interface ILogAppender
	{
		void Close();

		void DoAppend(LoggingEvent loggingEvent);

		string Name { get; set; }
	}
}
