using System;

namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public class StatusEventArgs : EventArgs
	{
	}
}
