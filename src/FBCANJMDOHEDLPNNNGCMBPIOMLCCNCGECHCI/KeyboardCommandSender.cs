/*
 * Types a string into the Revit main window by posting one key-down and one key-up message for
 * each character. Keys looks up the window handle on its first call and keeps it in windowHandle
 * for later calls. SendKey builds the Win32 lParam for each message from the scan code that
 * MapVirtualKey returns. PostMessage only queues the messages, so Keys returns before the window
 * has handled them.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Windows.Input;
using Autodesk.Windows;
using System.Windows.Interop;
using System.Windows;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class KeyboardCommandSender
    {
        // typedef enum
        private enum KEYBOARD_MSG : uint
        {
            WM_KEYDOWN = 0x100, // 256
            WM_KEYUP = 0x101, // 257
        }

        // typedef enum
        private enum MVK_MAP_TYPE : uint
        {
            VKEY_TO_SCANCODE = 0x00, // uCode = Virtual Key ; Translation = Scancode
            SCANCODE_TO_VKEY = 0x01, // uCode = Scancode    ; Translation = Virtual Key
            VKEY_TO_CHAR     = 0x02, // uCode = Virtual Key ; Translation = Char (unshifted)
            SCANCODE_TO_LR_VKEY = 0x03,
        }

        // lParam
        private enum WH_KEYBOARD_LPARAM : uint
        {
            KEYDOWN = 0b0000_0000_0000_0001, // 1
            /// <summary>
            /// Bit 0 is a repeat count of 1, and bits 30 and 31 mark the key as previously down and
            /// now released, as a WM_KEYUP message expects.
            /// </summary>
            KEYUP   = 0b1100_0000_0000_0000_0000_0000_0000_0001, // 3221225473
        }

        private delegate bool EnumThreadWindowsProc(IntPtr hWnd, IntPtr lParam);

        private IntPtr windowHandle;
        
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, uint uMapType);
        
        [DllImport("user32.dll")]
        private static extern bool EnumThreadWindows(int THREAD_ID, EnumThreadWindowsProc hDelegate, IntPtr lParam);
        
        [DllImport("User32.dll",CharSet=CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, System.Text.StringBuilder lParam);
        
        public void Keys(string strCommand)
        {
            var runningProcess = System.Diagnostics.Process.GetCurrentProcess();

            // The handle is fetched only once per instance. An empty string posts nothing, and a
            // null string throws in the foreach.
            if (windowHandle == IntPtr.Zero)
            {
                windowHandle = RevitMainWindow.Instance.Handle;
            }

            string strCommandL = strCommand;

            foreach(var ch in strCommandL)
            {
                SendKey(windowHandle, ch);
            }
        }

        private void SendKey(IntPtr hWndL, char cL)
        {
            // The character code itself is used as the virtual-key code. Mapping type 0 turns it
            // into a scan code, which is 0 when there is no mapping.
            uint code = MapVirtualKey(cL, (uint)MVK_MAP_TYPE.VKEY_TO_SCANCODE);

            // The scan code goes into bits 16 to 23: a scan code of 0x1E gives 0x001E0001 for
            // key-down and 0xC01E0001 for key-up.
            uint lParamKeyDown = (uint)WH_KEYBOARD_LPARAM.KEYDOWN | ((uint)(code << 16));
            uint lParamKeyUp = (uint)WH_KEYBOARD_LPARAM.KEYUP | ((uint)(code << 16));

            // The return values are ignored, so a post that fails is not reported.
            PostMessage(hWndL, (uint)KEYBOARD_MSG.WM_KEYDOWN, cL, lParamKeyDown);
            PostMessage(hWndL, (uint)KEYBOARD_MSG.WM_KEYUP,   cL, lParamKeyUp);
        }

        public KeyboardCommandSender()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            windowHandle = IntPtr.Zero;
        }
    }
}
