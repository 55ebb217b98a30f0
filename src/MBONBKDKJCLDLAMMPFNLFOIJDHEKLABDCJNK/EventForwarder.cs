using System;
using System.Reflection;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Forwards an event: when the target raises the event named targetEvent (declared on type), the
	/// source raises its event named sourceEvent, through its On… method, so the source's handlers
	/// run. An event or method not found forwards nothing.
	/// </summary>
	public static class EventForwarder
	{
		public static void ForwardEvent(object source, object target, Type type, string targetEvent, string sourceEvent)
		{
			EventInfo eventInfo = type.GetEvent(targetEvent);
			MethodInfo raise = source.GetType().GetMethod("On" + sourceEvent, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (eventInfo == null || raise == null)
			{
				return;
			}
			Action<object, EventArgs> forward = (sender, e) => raise.Invoke(source, new object[] { e });
			eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, forward.Target, forward.Method));
		}
	}
}
