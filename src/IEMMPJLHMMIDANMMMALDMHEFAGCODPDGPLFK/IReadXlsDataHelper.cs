namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	/// <summary>
	/// Downloads the xls data file through a browser and logs the browser's events.
	/// </summary>
	public interface IReadXlsDataHelper
	{
		void DownloadFile(System.Windows.Forms.WebBrowser webBrowser);

		void LogEvents(System.Windows.Forms.WebBrowser webBrowser);
	}
}
