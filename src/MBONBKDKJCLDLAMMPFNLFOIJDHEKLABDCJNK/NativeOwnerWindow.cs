using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Wraps a native window handle so it can own WinForms dialogs.
    /// </summary>
    public class NativeOwnerWindow : IWin32Window
    {
        public NativeOwnerWindow(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
