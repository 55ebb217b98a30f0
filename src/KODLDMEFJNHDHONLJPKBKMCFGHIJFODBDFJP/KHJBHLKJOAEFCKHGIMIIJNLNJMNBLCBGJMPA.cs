/*
 * Delegate type for logger event handlers, given LoggerEventArgs.
 */
namespace KODLDMEFJNHDHONLJPKBKMCFGHIJFODBDFJP
{
	public delegate void LoggerEventHandler(object sender, LoggerEventArgs e);
}
