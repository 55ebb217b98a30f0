/*
 * log4net filter contract: each filter gives a FilterDecision for an event and holds the Next
 * filter in its chain.
 */
using GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD;
using log4net.Core;
using log4net.Filter;

namespace JALBLCCJAKNBEDKFAOOGEDHOEOOOHEBNMPJA
{
	public interface ILogFilter : GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD.IOptionHandler
	{
		FilterDecision Decide(LoggingEvent loggingEvent);

		ILogFilter Next { get; set; }
	}
}
