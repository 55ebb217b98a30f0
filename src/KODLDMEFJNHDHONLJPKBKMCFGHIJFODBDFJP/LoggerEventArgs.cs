using System;

namespace KODLDMEFJNHDHONLJPKBKMCFGHIJFODBDFJP
{
	/// <summary>
	/// Event data of a logger event.
	/// </summary>
	public class LoggerEventArgs : EventArgs
	{
	}
}
