/*
 * Extends IEventAppender so a whole array of logging events can be appended at once.
 */
using log4net.Core;

namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
	public interface IBulkEventAppender : IEventAppender
	{
		void DoAppend(LoggingEvent[] loggingEvents);
	}
}
