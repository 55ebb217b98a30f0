using System;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// The status window shown while the sign-in waits for the browser: shown, closed when done,
    /// switched to its finished state on a timeout, and raising the event when the user closes it.
    /// </summary>
    public interface ILoginStatusWindow
    {
        event EventHandler ClosedByUser;

        void Close();

        void ShowFinished();

        void Show();
    }
}
