using System;

namespace RaConnect
{
    /// <summary>
    /// Deals with every error ExceptionHandling receives.
    /// </summary>
    public interface IExceptionsHandler
    {
        void HandleException(Exception exception);

        void HandleException<TResult>(Exception exception, Func<TResult> afterHandling);
    }

    /// <summary>
    /// Hands errors to the add-in's exception handler.
    /// </summary>
    internal class DefaultExceptionsHandler : IExceptionsHandler
    {
        public void HandleException(Exception exception)
        {
            global::ExceptionHandling.ExceptionHandler.Handle(exception);
        }

        public void HandleException<TResult>(Exception exception, Func<TResult> afterHandling)
        {
            HandleException(exception);
            afterHandling();
        }
    }
}
