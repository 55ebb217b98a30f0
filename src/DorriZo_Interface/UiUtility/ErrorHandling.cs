using System;

namespace DorriZo_Interface.UiUtility
{
    /// <summary>
    /// Exception handler under another name: hands on to ExceptionHandling.ExceptionHandler.
    /// </summary>
    public static class ErrorHandling
    {
        public static void Handle(Exception exception) => global::ExceptionHandling.ExceptionHandler.Handle(exception);
    }
}
