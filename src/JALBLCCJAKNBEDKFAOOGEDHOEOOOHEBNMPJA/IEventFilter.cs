using GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD;
using log4net.Core;
using log4net.Filter;

namespace JALBLCCJAKNBEDKFAOOGEDHOEOOOHEBNMPJA
{
	/// <summary>
	/// Same chain shape as the log filter, but over a different event type.
	/// </summary>
	public interface IEventFilter : FOHOIPLHAFOAHGLLDODONCLODEKMIPNGGMEC
	{
		amc Decide(ami loggingEvent);

		IEventFilter Next { get; set; }
	}
}
