/*
 * Carries a finished download's outcome: the saved file's full path, or the exception that ended
 * it.
 */
using System;

namespace Melvemex.AutoUpdate.MVVM
{
    internal class DownloadFileCompletedEventArgs : EventArgs
    {
        public DownloadFileCompletedEventArgs()
        {
        }

        public string DownloadedFileFullPath { get; set; }

        public Exception Exception { get; set; }
    }
}
