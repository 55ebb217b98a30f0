using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// The main window of the host process (Revit), used as owner of the add-in's dialogs.
    /// </summary>
    public class LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM : IWin32Window
    {
        public static LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM Instance { get; } = new LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM();

        public IntPtr Handle => Process.GetCurrentProcess().MainWindowHandle;
    }
}
