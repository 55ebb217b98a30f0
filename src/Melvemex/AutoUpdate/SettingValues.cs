using System;
using Melvemex.AutoUpdate.MVVM;

namespace Melvemex.AutoUpdate
{
    /// <summary>
    /// State of the update in progress: where the latest installer and its release notes are, the
    /// download running, and whether the user cancelled it.
    /// </summary>
    internal static class SettingValues
    {
        public static bool IsCanceledDownloadUpdate { get; set; }

        public static Uri LatestUpdateAssetUri { get; set; }

        public static Uri ReleaseNotesUri { get; set; }

        public static DownloadHelper DownloadHelper { get; } = new DownloadHelper();
    }
}
