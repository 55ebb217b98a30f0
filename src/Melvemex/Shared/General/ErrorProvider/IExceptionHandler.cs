using System;

namespace Melvemex.Shared.General.ErrorProvider
{
    /// <summary>
    /// Reports an exception from the user interface, optionally with a dump of the context it
    /// happened in.
    /// </summary>
    public interface IExceptionHandler
    {
        void HandleException(Exception exception);

        void HandleException<TContext>(Exception exception, Func<TContext> context);
    }
}
