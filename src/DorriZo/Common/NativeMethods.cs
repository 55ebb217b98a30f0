using System;
using System.Runtime.InteropServices;

namespace DorriZo.Common
{
    /// <summary>
    /// The user32 calls and constants the key senders use.
    /// </summary>
    public static class NativeMethods
    {
        public enum VirtualKeyStates : uint
        {
            VK_ESCAPE = 0x1B
        }

        public enum MVK_MAP_TYPE : uint
        {
            VKEY_TO_SCANCODE = 0
        }

        public enum WM : uint
        {
            KEYFIRST = 0x0100,
            KEYUP = 0x0101
        }

        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(VirtualKeyStates uCode, MVK_MAP_TYPE uMapType);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);
    }
}
