using System.Runtime.InteropServices;

namespace ErrorInterop
{
    /// <summary>
    /// COM view of an error: its stack trace and the top frame of it.
    /// </summary>
    [ComVisible(true)]
    public interface IExceptionInfo
    {
        string StackTrace { get; }

        string TopOfStackTrace { get; }
    }
}
