using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace BGNECBBHPCHLFNPPKCCOLADDNCOLNLJJLCKD
{
    /// <summary>
    /// Native window helpers of the sign-in status window.
    /// </summary>
    public static class LoginWindowNativeMethods
    {
        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const int WS_MAXIMIZEBOX = 0x10000;

        /// <summary>
        /// Gives the owner window the focus back once the status window is gone.
        /// </summary>
        public static void RestoreOwnerFocus(IntPtr ownerHandle)
        {
            SetForegroundWindow(ownerHandle);
        }

        /// <summary>
        /// Takes the minimize and maximize buttons off the window, so it is only closed.
        /// </summary>
        public static void RemoveMinimizeMaximizeButtons(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~(WS_MINIMIZEBOX | WS_MAXIMIZEBOX));
        }

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int index, int newLong);
    }
}
