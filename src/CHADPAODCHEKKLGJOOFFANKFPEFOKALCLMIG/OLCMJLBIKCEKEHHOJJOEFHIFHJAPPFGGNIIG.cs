using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace CHADPAODCHEKKLGJOOFFANKFPEFOKALCLMIG
{
    /// <summary>
    /// COM face of the application configuration: variables and typed parameters by name.
    /// </summary>
    [ComVisible(true)]
    public interface OLCMJLBIKCEKEHHOJJOEFHIFHJAPPFGGNIIG
    {
        OLCMJLBIKCEKEHHOJJOEFHIFHJAPPFGGNIIG Create();

        string GetVariable(string name, string defValue);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetParam(string name, [MarshalAs(UnmanagedType.U1)] bool defValue);

        int GetParam(string name, int defValue);

        double GetParam(string name, double defValue);

        StringCollection GetParams(string name, string delim);

        void SetParam(string name, string value);

        void SetParam(string name, [MarshalAs(UnmanagedType.U1)] bool value);

        void SetParam(string name, int value);

        void SetParam(string name, double value);

        void SetParam(string name, StringCollection value);
    }
}
