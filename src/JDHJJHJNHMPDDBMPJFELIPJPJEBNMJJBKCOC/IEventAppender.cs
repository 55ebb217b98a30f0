/*
 * Named appender contract that takes logging events one at a time and can be closed.
 */
using log4net.Core;

namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
	public interface IEventAppender
	{
		void Close();

		void DoAppend(LoggingEvent loggingEvent);

		string Name { get; set; }
	}
}
