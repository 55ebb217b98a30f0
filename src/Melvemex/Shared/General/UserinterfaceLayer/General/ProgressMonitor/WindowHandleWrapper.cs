using System;
using System.Windows.Forms;

namespace Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor
{
    /// <summary>
    /// Hands a native window handle on as an owner window.
    /// </summary>
    internal sealed class WindowHandleWrapper : IWin32Window
    {
        public WindowHandleWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
