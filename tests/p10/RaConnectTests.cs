using System;
using Xunit;

namespace Tests.P10
{
    using ExceptionHandling = RaConnect.ExceptionHandling;
    using IExceptionsHandler = RaConnect.IExceptionsHandler;

    public class RaConnectTests
    {
        class Recorder : IExceptionsHandler
        {
            public Exception Last;

            public void HandleException(Exception exception) => Last = exception;

            public void HandleException<TResult>(Exception exception, Func<TResult> afterHandling) => Last = exception;
        }

        [Fact]
        public void ErrorsGoToTheAssignedHandlerAndBackToTheDefaultWhenCleared()
        {
            var recorder = new Recorder();
            var error = new InvalidOperationException("x");
            try
            {
                ExceptionHandling.ExceptionsHandler = recorder;
                ExceptionHandling.HandleException(error);
                Assert.Same(error, recorder.Last);

                ExceptionHandling.ExceptionsHandler = null;
                Assert.IsNotType<Recorder>(ExceptionHandling.ExceptionsHandler);
            }
            finally
            {
                ExceptionHandling.ExceptionsHandler = null;
            }
        }
    }
}
