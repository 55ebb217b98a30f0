using System;

namespace Melvemex.Shared.CoreModules.GeneralRessources.Logging
{
    /// <summary>
    /// Exception handler under another name: hands on to ExceptionHandling.ExceptionHandler.
    /// </summary>
    public static class EnhancedExceptionHandler
    {
        public static void HandleException(Exception exception)
        {
            global::ExceptionHandling.ExceptionHandler.HandleException(exception);
        }
    }
}
