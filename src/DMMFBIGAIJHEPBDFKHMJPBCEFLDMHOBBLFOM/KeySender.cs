/*
 * Types a command string into the host application's window by posting a key-down and a key-up
 * message for each character through Win32 PostMessage. The constructor reads the host version
 * number once. When that number is greater than 2018, Keys searches the window tree for a child
 * with a fixed class name and targets it if found; otherwise it uses the main window. The messages
 * are posted, not sent, so they queue on the window's thread and Keys returns before they are
 * handled.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Windows;

namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    public class KeySender
    {
        /// <summary>
        /// Set only in the constructor. It is false when the version number does not parse, because
        /// TryParse then leaves the value 0.
        /// </summary>
        private readonly Boolean isRevit2019OrLater;

        // Keyboard MSG
        private enum KEYBOARD_MSG : uint
        {
            WM_KEYDOWN = 256,

            WM_KEYUP = 257
        }
        
        [DllImport("user32.dll", EntryPoint = "PostMessage")] 
        private static extern Boolean PostMessage(IntPtr p0, UInt32 p1, UInt32 p2, UInt32 p3);
        
        private enum MVK_MAP_TYPE : uint
        {
            VKEY_TO_SCANCODE = 0,
            
            SCANCODE_TO_VKEY = 1,
            
            VKEY_TO_CHAR = 2,
            
            SCANCODE_TO_LR_VKEY = 3,
        }
        
        private enum WH_KEYBOARD_LPARAM : uint
        {
            // 0-15: 按键重复次数
            
            KEYDOWN = 1,

            /// <summary>
            /// 3221225473 is 0xC0000001: a repeat count of 1 plus bits 30 and 31, as the comments
            /// below describe.
            /// </summary>
            KEYUP = 3221225473
            
            // 16-23: scan code
            
            // 24: extended flag
            
            // 25-28: 未使用
            
            // 29: context code
            
            // 30: 状态位
            
            // 31: 传输状态（按下：0，弹起：1）
        }
        
        [DllImport("user32.dll", EntryPoint = "MapVirtualKey")] 
        private static extern UInt32 MapVirtualKey(UInt32 p0, UInt32 p1);
        

        public KeySender(Autodesk.Revit.ApplicationServices.Application application)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            if (application == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253772));
            }
            
            // The version text is parsed as an integer; a failed parse gives 0, which counts as
            // not later than 2018.
            Int32.TryParse(application?.VersionNumber, out var revitVersion);
            
            isRevit2019OrLater = revitVersion > 2018;
        }
        
        [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
        private static extern IntPtr FindWindowEx(IntPtr p0, IntPtr p1, String p2, String p3);

        public void Keys(String strCommand)
        {
            IntPtr intPtr = ComponentManager.ApplicationWindow;
            
            if (isRevit2019OrLater)
            {
                // If no child with this class name exists anywhere under the main window, intPtr
                // stays the main window.
                IntPtr childHandle = FindChildWindow(intPtr, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253798), null);
                
                if (childHandle != IntPtr.Zero)
                {
                    intPtr = childHandle;
                }
            }

            foreach (char c in strCommand)
            {
                SendChar(intPtr, c);
            }
        }

        // Fetch the real input target window
        [DllImport("user32.dll", EntryPoint = "GetWindow", SetLastError = true)]
        private static extern IntPtr GetWindow(IntPtr p0, Int32 p1);
        
        /// <summary>
        /// Looks first among the direct children of parent for a matching window. If none matches,
        /// it walks the children in order and recurses into each one, searching a child's whole
        /// subtree before moving to the next sibling. Returns IntPtr.Zero when nothing in the tree
        /// matches.
        /// </summary>
        private IntPtr FindChildWindow(IntPtr parent, String className, String windowName)
        {
            IntPtr intPtr = FindWindowEx(parent, IntPtr.Zero, className, windowName);

            if (intPtr != IntPtr.Zero)
            {
                return intPtr;
            }

            // FindWindowEx with null class and null name returns the first child window, which
            // starts the sibling walk.
            IntPtr firstChild = FindWindowEx(parent, IntPtr.Zero, null, null);
            
            if (firstChild != IntPtr.Zero)
            {
                do
                {
                    intPtr = FindChildWindow(firstChild, className, windowName);
                    
                    if (intPtr != IntPtr.Zero) return intPtr;

                    // GetWindow with 2 (GW_HWNDNEXT) gives the next sibling; Zero ends the loop.
                    IntPtr nextChild = GetWindow(firstChild, 2);
                    
                    firstChild = nextChild;
                    
                } while (firstChild != IntPtr.Zero);
            }

            return IntPtr.Zero;
        }
        
        private void SendChar(IntPtr window, Char character)
        {
            // The character's code is passed to MapVirtualKey as a virtual-key code with mapping
            // type 0, virtual key to scan code. The call returns 0 when there is no mapping.
            UInt32 num = MapVirtualKey(character, 0);

            // The key-down lParam holds repeat count 1 in bits 0–15 and the scan code in bits
            // 16–23. A scan code of 30 gives 30 << 16 | 1 = 1966081.
            UInt32 num2 = 1U | num << 16;

            // Key-up uses the same layout and also sets bit 30 (previous state down) and bit 31
            // (key being released).
            UInt32 num3 = 3221225473U | num << 16;
            
            // 256 and 257 are the WM_KEYDOWN and WM_KEYUP values from the enum. The character code
            // itself is passed as wParam.
            PostMessage(window, 256U, character, num2);
            
            PostMessage(window, 257U, character, num3);
        }
    }
}
