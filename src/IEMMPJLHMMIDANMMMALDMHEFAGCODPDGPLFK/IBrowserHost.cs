/*
 * Contract for attaching and detaching a Windows Forms WebBrowser control.
 */
namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public interface IBrowserHost
	{
		void Attach(System.Windows.Forms.WebBrowser browser);

		void Detach(System.Windows.Forms.WebBrowser browser);
	}
}
