using System;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// The sign-in's status window for a native owner: hands on to <see cref="LoginWindowHost"/>.
    /// </summary>
    public class LoginStatusWindow : ILoginStatusWindow
    {
        private readonly ILoginStatusWindow host;

        public LoginStatusWindow(IntPtr owner)
        {
            host = new LoginWindowHost(owner);
        }

        public event EventHandler ClosedByUser
        {
            add => host.ClosedByUser += value;
            remove => host.ClosedByUser -= value;
        }

        public void Close() => host.Close();

        public void ShowFinished() => host.ShowFinished();

        public void Show() => host.Show();
    }
}
