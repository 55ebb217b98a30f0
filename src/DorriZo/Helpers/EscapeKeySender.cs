/*
 * Sends an Escape key press and release to the Revit application window through one lazily created
 * messenger bound to that window. SendEscape looks up the Escape scan code, packs it into key-down
 * and key-up lParam values, and sends the down message before the up message.
 */
using System;
using DorriZo.Common;

namespace DorriZo.Helpers
{
    public class EscapeKeySender : DorriZo.Interop.WindowMessenger
    {
        private static EscapeKeySender instance;

        public static EscapeKeySender Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EscapeKeySender(Autodesk.Windows.ComponentManager.ApplicationWindow);
                }
                return instance;
            }
        }

        private EscapeKeySender(IntPtr parentWindow) : base(parentWindow)
        {
        }

        public void SendEscape()
        {
            uint lParam = NativeMethods.MapVirtualKey(
                NativeMethods.VirtualKeyStates.VK_ESCAPE,
                NativeMethods.MVK_MAP_TYPE.VKEY_TO_SCANCODE);

            uint keyDown = 0x01 | (lParam << 16);
            // Bits 30 and 31 are set on key-up as well as repeat count 1, with the scan code
            // placed in bits 16 to 23.
            uint keyUp = 0xC0000001 | (lParam << 16);

            Instance.SendWindowMessage(NativeMethods.WM.KEYFIRST, new IntPtr(27), new IntPtr(keyDown));
            Instance.SendWindowMessage(NativeMethods.WM.KEYUP, new IntPtr(27), new IntPtr(keyUp));
        }
    }
}
