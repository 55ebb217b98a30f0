using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// user32 calls for drawing on a window's whole area.
    /// </summary>
    public static class NativeMethods
    {
        [Flags]
        public enum DeviceContextValues : uint
        {
            Window = 0x00000001,
            Cache = 0x00000002,
            LockWindowUpdate = 0x00000400
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, DeviceContextValues flags);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }
}
