using System;
using System.ComponentModel;
using BFPADLGPCFNBPLJMCAEABGLAOEKMCMMFBCHK;
using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;

namespace Melvemex.AutoUpdate.MVVM
{
    /// <summary>
    /// Downloads a file in the background into the given folder, under the name the server gives,
    /// through the update client, reporting progress and, at the end, the file or the error.
    /// </summary>
    internal class DownloadHelper
    {
        private readonly IUpdateClient client = new UpdateHttpClient();
        private event EventHandler<DownloadFileCompletedEventArgs> DownloadFileCompleted;

        public DownloadHelper()
        {
            client.DownloadUpdateCompletedEvent += (sender, e) => DownloadFileCompleted?.Invoke(this, new DownloadFileCompletedEventArgs { DownloadedFileFullPath = e.DownloadedFileFullPath, Exception = e.Exception });
        }

        public void AddProgressChangedHandler(ProgressChangedEventHandler handler) => client.DownloadUpdateProgressChangedEvent += handler;

        public void RemoveProgressChangedHandler(ProgressChangedEventHandler handler) => client.DownloadUpdateProgressChangedEvent -= handler;

        public void AddDownloadFileCompletedHandler(EventHandler<DownloadFileCompletedEventArgs> handler) => DownloadFileCompleted += handler;

        public void RemoveDownloadFileCompletedHandler(EventHandler<DownloadFileCompletedEventArgs> handler) => DownloadFileCompleted -= handler;

        public void DownloadFileAsync(Uri address, string folder)
        {
            client.DownloadUpdateAsync(address.AbsoluteUri, folder);
        }
    }
}
