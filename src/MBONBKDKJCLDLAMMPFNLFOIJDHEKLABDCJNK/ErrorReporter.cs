// Some callers name the reporter without its namespace, from namespaces of their own.
global using ErrorReporter = MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter;

using System;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Error reporter: hands on to ExceptionHandling.ExceptionHandler (the exception is handled,
    /// not rethrown).
    /// </summary>
    public static class ErrorReporter
    {
        public static void Handle(Exception exception)
        {
            ExceptionHandling.ExceptionHandler.Handle(exception);
        }
    }
}
