using System;

namespace HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN
{
    /// <summary>
    /// Raised once when an update download ends, with the saved file or the error.
    /// </summary>
    public delegate void DownloadUpdateCompletedEventHandler(object sender, DownloadUpdateCompletedEventArgs e);

    public class DownloadUpdateCompletedEventArgs : EventArgs
    {
        public string DownloadedFileFullPath { get; set; }

        public Exception Exception { get; set; }
    }
}
