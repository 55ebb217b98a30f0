using System;
using System.Runtime.InteropServices;
using System.Security;

namespace SecurityHelpers
{
    public static class SecureStringExtensions
    {
        /// <summary>
        /// Compares the two secrets by content; two nulls are equal, null and a value are not.
        /// </summary>
        public static bool IsEqualTo(this SecureString first, SecureString second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }

            return ToPlain(first) == ToPlain(second);
        }

        private static string ToPlain(SecureString value)
        {
            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
