using System;
using System.ComponentModel;
using System.Net;

namespace Melvemex.AutoUpdate.MVVM
{
    /// <summary>
    /// Downloads a file in the background, reporting progress and, at the end, the file or the
    /// error.
    /// </summary>
    internal class DownloadHelper
    {
        private event ProgressChangedEventHandler ProgressChanged;
        private event EventHandler<DownloadFileCompletedEventArgs> DownloadFileCompleted;

        public void AddProgressChangedHandler(ProgressChangedEventHandler handler) => ProgressChanged += handler;

        public void RemoveProgressChangedHandler(ProgressChangedEventHandler handler) => ProgressChanged -= handler;

        public void AddDownloadFileCompletedHandler(EventHandler<DownloadFileCompletedEventArgs> handler) => DownloadFileCompleted += handler;

        public void RemoveDownloadFileCompletedHandler(EventHandler<DownloadFileCompletedEventArgs> handler) => DownloadFileCompleted -= handler;

        public void DownloadFileAsync(Uri address, string fileName)
        {
            WebClient client = new WebClient();
            client.DownloadProgressChanged += (sender, e) => ProgressChanged?.Invoke(this, e);
            client.DownloadFileCompleted += (sender, e) =>
            {
                client.Dispose();
                DownloadFileCompleted?.Invoke(this, new DownloadFileCompletedEventArgs { DownloadedFileFullPath = fileName, Exception = e.Error });
            };
            client.DownloadFileAsync(address, fileName);
        }
    }
}
