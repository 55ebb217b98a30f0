using System;
using System.Windows.Forms;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Revit's main window, used as owner of the add-in's dialogs and as target of posted keys.
    /// </summary>
    public class RevitMainWindow : IWin32Window
    {
        public static RevitMainWindow Instance { get; } = new RevitMainWindow();

        public IntPtr Handle => Autodesk.Windows.ComponentManager.ApplicationWindow;

        /// <summary>
        /// The main window's bounds on the screen.
        /// </summary>
        public System.Drawing.Rectangle WindowRect
        {
            get
            {
                GetWindowRect(Handle, out Rect rect);
                return System.Drawing.Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

        private struct Rect
        {
            public int Left, Top, Right, Bottom;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rect rect);
    }
}
