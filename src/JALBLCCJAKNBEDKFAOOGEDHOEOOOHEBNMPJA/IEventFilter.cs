/*
 * Chained log4net event filter: Decide returns a FilterDecision for one event, and Next links the
 * filter that follows.
 */
using GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD;
using log4net.Core;
using log4net.Filter;

namespace JALBLCCJAKNBEDKFAOOGEDHOEOOOHEBNMPJA
{
	public interface IEventFilter : GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD.IOptionHandler
	{
		FilterDecision Decide(LoggingEvent loggingEvent);

		IEventFilter Next { get; set; }
	}
}
