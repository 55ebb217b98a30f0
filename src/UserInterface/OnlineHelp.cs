using System;
using System.Diagnostics;

namespace UserInterface
{
    /// <summary>
    /// Opens the online help's search page for a text. The page's address (with {0} for the text)
    /// is the add-in's setting "OnlineHelp".
    /// </summary>
    public static class OnlineHelp
    {
        public static void Search(string text)
        {
            Process.Start(string.Format(AppSettings.Instance["OnlineHelp"], Uri.EscapeDataString(text ?? string.Empty)));
        }
    }
}
