using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    /// <summary>
    /// Win32 calls (user32, gdi32), with the messages, metrics, device caps
    /// and structures their callers pass.
    /// </summary>
    public static class NativeMethods
    {
        public enum WM
        {
            SETREDRAW = 0x000B,
            SYSCOMMAND = 0x0112,
        }

        public enum SystemMetric
        {
            SM_CXSCREEN = 0,
            SM_CYSCREEN = 1,
        }

        public enum DeviceCap
        {
            LOGPIXELSY = 90,
        }

        /// <summary>RECT.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public int Width
            {
                get { return Right - Left; }
                set { Right = Left + value; }
            }

            public int Height
            {
                get { return Bottom - Top; }
                set { Bottom = Top + value; }
            }
        }

        /// <summary>POINT; the second field is Y.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int Length;
            public int Flags;
            public int ShowCmd;
            public POINT MinPosition;
            public POINT MaxPosition;
            public RECT NormalPosition;

            public static WINDOWPLACEMENT Default
            {
                get { return new WINDOWPLACEMENT { Length = Marshal.SizeOf(typeof(WINDOWPLACEMENT)) }; }
            }
        }

        /// <summary>FindWindowEx.</summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowTitle);

        /// <summary>GetClientRect.</summary>
        [DllImport("user32.dll", EntryPoint = "GetClientRect")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT rect);

        /// <summary>GetWindowRect.</summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>GetDC.</summary>
        [DllImport("user32.dll", EntryPoint = "GetDC")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>ReleaseDC.</summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr deviceContext);

        /// <summary>GetDeviceCaps.</summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        public static extern int GetDeviceCaps(IntPtr deviceContext, DeviceCap index);

        /// <summary>GetSystemMetrics.</summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        public static extern int GetSystemMetrics(SystemMetric metric);

        /// <summary>GetWindowTextLength.</summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowTextLength", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>GetWindowText.</summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        /// <summary>GetClassName.</summary>
        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        /// <summary>IsWindowVisible.</summary>
        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        /// <summary>IsIconic.</summary>
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>IsZoomed.</summary>
        [DllImport("user32.dll", EntryPoint = "IsZoomed")]
        public static extern bool IsZoomed(IntPtr hWnd);

        /// <summary>IsWindowEnabled.</summary>
        [DllImport("user32.dll", EntryPoint = "IsWindowEnabled")]
        public static extern bool IsWindowEnabled(IntPtr hWnd);

        /// <summary>EnableWindow.</summary>
        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        public static extern bool EnableWindow(IntPtr hWnd, bool enable);

        /// <summary>GetForegroundWindow.</summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>GetActiveWindow.</summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>GetParent.</summary>
        [DllImport("user32.dll", EntryPoint = "GetParent")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr processId);

        /// <summary>GetWindowThreadProcessId: the id of the thread that created the window.</summary>
        public static IntPtr GetWindowThreadId(IntPtr hWnd)
        {
            return (IntPtr)GetWindowThreadProcessId(hWnd, IntPtr.Zero);
        }

        /// <summary>ScreenToClient.</summary>
        [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
        public static extern bool ScreenToClient(IntPtr hWnd, ref POINT point);

        /// <summary>ClientToScreen.</summary>
        [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT point);

        /// <summary>SendMessage.</summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

        /// <summary>PostMessage.</summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

        /// <summary>GetWindowPlacement.</summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT placement);

        /// <summary>SetWindowPlacement.</summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPlacement")]
        public static extern bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);
    }
}
