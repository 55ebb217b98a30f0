using System;

namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public class MessageEventArgs : EventArgs
	{
	}
}
