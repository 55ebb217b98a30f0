// Some callers name the reporter without its namespace, from namespaces of their own.
global using BLPPINDLDFGOKDBFKMNEFHCNAKMEJHHJEBPB = MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.BLPPINDLDFGOKDBFKMNEFHCNAKMEJHHJEBPB;

using System;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Error reporter under an obfuscated name: hands on to ExceptionHandling.ExceptionHandler (the
    /// exception is handled, not rethrown).
    /// </summary>
    public static class BLPPINDLDFGOKDBFKMNEFHCNAKMEJHHJEBPB
    {
        public static void GAANBHLGICFIAGHEJHPIGDBAJENCPLNMLODK(Exception exception)
        {
            ExceptionHandling.ExceptionHandler.Handle(exception);
        }
    }
}
