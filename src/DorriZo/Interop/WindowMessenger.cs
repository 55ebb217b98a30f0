using System;
using DorriZo.Common;

namespace DorriZo.Interop
{
    /// <summary>
    /// Posts window messages to one window.
    /// </summary>
    public class WindowMessenger
    {
        private readonly IntPtr window;

        protected WindowMessenger(IntPtr window)
        {
            this.window = window;
        }

        public void SendWindowMessage(NativeMethods.WM message, IntPtr wParam, IntPtr lParam)
        {
            NativeMethods.PostMessage(window, message, wParam, lParam);
        }
    }
}
