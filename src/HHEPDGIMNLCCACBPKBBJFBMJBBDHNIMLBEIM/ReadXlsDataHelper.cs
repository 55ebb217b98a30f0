using System;

namespace HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM
{
    /// <summary>
    /// The read xls data helper.
    /// </summary>
    public class ReadXlsDataHelper : IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK.IReadXlsDataHelper
    {
        private readonly OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.IReadXlsDataFileService readXlsDataFileService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadXlsDataHelper"/> class.
        /// </summary>
        /// <param name="readXlsDataFileService">
        /// The read xls data file service.
        /// </param>
        public ReadXlsDataHelper(OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.IReadXlsDataFileService readXlsDataFileService)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // The service is required; a null value throws here and not on the first download.
            this.readXlsDataFileService = readXlsDataFileService ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6888));
        }

        /// <summary>
        /// Download file.
        /// </summary>
        /// <param name="webBrowser">
        /// The web browser.
        /// </param>
        public void DownloadFile(System.Windows.Forms.WebBrowser webBrowser)
        {
            // The browser is checked here, so the service is never called with null.
            if (webBrowser == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6934));
            }

            this.readXlsDataFileService.DownloadFile(webBrowser);
        }

        /// <summary>
        /// The log events.
        /// </summary>
        /// <param name="webBrowser">
        /// The web browser.
        /// </param>
        public void LogEvents(System.Windows.Forms.WebBrowser webBrowser)
        {
            // Uses the same null check and message as DownloadFile.
            if (webBrowser == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6934));
            }

            this.readXlsDataFileService.LogEvents(webBrowser);
        }
    }
}
