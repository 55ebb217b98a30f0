/*
 * Delegate type for status change handlers, given the sender and StatusEventArgs.
 */
namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public delegate void StatusEventHandler(object sender, StatusEventArgs e);
}
