/*
 * Contract for a host that attaches, detaches and resets WinForms WebBrowser controls.
 */
namespace WebBrowserDialogs
{
	using System.Windows.Forms;

	
	internal interface IWebBrowserHost
	{
		void AttachBrowser(
			WebBrowser browser);

		void DetachBrowser(
			WebBrowser browser);

		void Reset();
	}
}
