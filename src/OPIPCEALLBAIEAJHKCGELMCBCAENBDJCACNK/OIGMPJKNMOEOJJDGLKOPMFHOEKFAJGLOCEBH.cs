namespace OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK
{
	/// <summary>
	/// The service behind ReadXlsDataHelper: downloads the xls data file in the given browser
	/// (EJOOJG…) and logs the browser's events (IMENMN…).
	/// </summary>
	public interface OIGMPJKNMOEOJJDGLKOPMFHOEKFAJGLOCEBH
	{
		void EJOOJGIJHJCIGPEBGCBMNPLOJGJNHKIDHGAL(System.Windows.Forms.WebBrowser webBrowser);

		void IMENMNPECEEOOIBHLFPHJCNCGKCJMAGGLONI(System.Windows.Forms.WebBrowser webBrowser);
	}
}
