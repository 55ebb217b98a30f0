namespace OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK
{
	/// <summary>
	/// The service behind ReadXlsDataHelper: downloads the xls data file in the given browser
	/// and logs the browser's events.
	/// </summary>
	public interface IReadXlsDataFileService
	{
		void DownloadFile(System.Windows.Forms.WebBrowser webBrowser);

		void LogEvents(System.Windows.Forms.WebBrowser webBrowser);
	}
}
