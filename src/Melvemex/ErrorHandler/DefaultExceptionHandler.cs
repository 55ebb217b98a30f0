using System;
using ExceptionHandling;
using log4net;

namespace Melvemex.ErrorHandler
{
    /// <summary>
    /// Logs the exception and passes it on unchanged.
    /// </summary>
    public class DefaultExceptionHandler : IExceptionHandler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DefaultExceptionHandler));

        public Exception HandleException(Exception exception, Guid handlerId)
        {
            Log.Error(handlerId.ToString(), exception);
            return exception;
        }
    }
}
