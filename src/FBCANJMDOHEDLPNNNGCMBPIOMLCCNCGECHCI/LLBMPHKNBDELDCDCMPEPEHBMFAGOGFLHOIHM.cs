using System;
using System.Windows.Forms;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Revit's main window, used as owner of the add-in's dialogs and as target of posted keys.
    /// </summary>
    public class LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM : IWin32Window
    {
        public static LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM Instance { get; } = new LLBMPHKNBDELDCDCMPEPEHBMFAGOGFLHOIHM();

        public IntPtr Handle => Autodesk.Windows.ComponentManager.ApplicationWindow;
    }
}
