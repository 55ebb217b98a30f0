namespace Melvemex.AutoUpdate.MVVM
{
    /// <summary>
    /// Shows the latest version's release notes in the browser the update window passes.
    /// </summary>
    internal static class ReleaseNotesHelper
    {
        public static void LoadReleaseNotes(object browser)
        {
            if (browser is System.Windows.Forms.WebBrowser webBrowser && SettingValues.ReleaseNotesUri != null)
            {
                webBrowser.Navigate(SettingValues.ReleaseNotesUri);
            }
        }
    }
}
