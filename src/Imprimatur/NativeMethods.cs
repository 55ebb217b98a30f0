/*
 * Wraps the OLE32 StgIsStorageFile check, which tells whether a file uses compound (structured
 * storage) format, and returns the result as a bool.
 */
using System.Runtime.InteropServices;

namespace Imprimatur
{
    internal static class NativeMethods
    {
        [DllImport("ole32.dll", EntryPoint = "StgIsStorageFile")]
        private static extern int IsStorageFileNative([MarshalAs(UnmanagedType.LPWStr)] string p0);

        public static bool IsStorageFile(string filePath)
        {
            // Only S_OK counts as true; S_FALSE and error codes give false.
            return IsStorageFileNative(filePath) == 0;
        }
    }
}
