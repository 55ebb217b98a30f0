using System;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
	/// <summary>
	/// Event data of a command requested from the ribbon.
	/// </summary>
	public class CommandRequestedEventArgs : EventArgs
	{
	}
}
