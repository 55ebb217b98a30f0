/*
 * Layout contract that turns a logging event into an object, with RawLayoutConverter as its type
 * converter.
 */
using log4net.Core;
using log4net.Util.TypeConverters;

namespace JCHNEBKEFLLDKHPCPNEBMIBCCNKOIDIMOLNK
{
	[TypeConverter(typeof(log4net.Layout.RawLayoutConverter))]
	public interface IRawEventLayout
	{
		object Format(LoggingEvent loggingEvent);
	}
}
