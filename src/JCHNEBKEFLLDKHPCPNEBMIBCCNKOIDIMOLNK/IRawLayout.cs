/*
 * Layout contract producing an object from a logging event, with RawLayoutConverter registered as
 * its type converter.
 */
using log4net.Core;
using log4net.Util.TypeConverters;

namespace JCHNEBKEFLLDKHPCPNEBMIBCCNKOIDIMOLNK
{
	[TypeConverter(typeof(log4net.Layout.RawLayoutConverter))]
	public interface IRawLayout
	{
		object Format(LoggingEvent loggingEvent);
	}
}
