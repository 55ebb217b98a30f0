using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Tools
{
    /// <summary>
    /// Converts between plain and secure strings; null stays null.
    /// </summary>
    public static class SecureStringHelper
    {
        public static string ConvertToUnsecureString(SecureString secureString)
        {
            if (secureString == null)
            {
                return null;
            }
            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        public static SecureString ConvertToSecureString(string text)
        {
            if (text == null)
            {
                return null;
            }
            var secureString = new SecureString();
            foreach (char c in text)
            {
                secureString.AppendChar(c);
            }
            secureString.MakeReadOnly();
            return secureString;
        }
    }
}
