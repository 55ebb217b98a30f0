using System;

namespace Melvemex.Shared.General.UserinterfaceLayer.ExceptionHandling
{
    /// <summary>
    /// Exception handler under another name: hands on to ExceptionHandling.ExceptionHandler.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception exception)
        {
            global::ExceptionHandling.ExceptionHandler.HandleException(exception);
        }
    }
}
