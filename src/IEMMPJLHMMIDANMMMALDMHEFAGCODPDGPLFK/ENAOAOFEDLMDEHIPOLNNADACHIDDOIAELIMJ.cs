/*
 * Delegate type for message event handlers, given the sender and MessageEventArgs.
 */
namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public delegate void MessageEventHandler(object sender, MessageEventArgs e);
}
