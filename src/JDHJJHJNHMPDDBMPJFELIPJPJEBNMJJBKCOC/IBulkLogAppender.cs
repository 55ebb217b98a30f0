/*
 * Extends ILogAppender with appending an array of logging events in one call.
 */
using log4net.Core;

namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
	public interface IBulkLogAppender : ILogAppender
	{
		void DoAppend(LoggingEvent[] loggingEvents);
	}
}
