using System;
using System.Collections.Generic;
using System.IO;
using ErrorHandling;
using ExceptionHandling;
using Melvemex.ErrorHandler.Utils;
using Xunit;

namespace Tests.P8
{
    public class ErrorPolicyTests
    {
        private class CountingHandler : IExceptionHandler
        {
            public int Calls;

            public Exception HandleException(Exception exception, Guid handlerId)
            {
                Calls++;
                return exception;
            }
        }

        [Fact]
        public void LogPolicyRethrowsTheOriginalAndNoLogSwallows()
        {
            var original = new InvalidOperationException("x");
            Assert.Same(original, Assert.Throws<InvalidOperationException>(() => ErrorPolicyHandler.HandleException("Log", original)));
            // A null policy name falls back to "Log".
            Assert.Throws<InvalidOperationException>(() => ErrorPolicyHandler.HandleException(null, original));
            ErrorPolicyHandler.HandleException("NoLog", original);
        }

        [Fact]
        public void AddedPolicyUsesTheNearestRegisteredBaseType()
        {
            var handler = new CountingHandler();
            var entry = new ExceptionPolicyEntry(typeof(IOException), PostHandlingAction.None, new List<IExceptionHandler> { handler });
            ErrorPolicyHandler.AddPolicy(new ExceptionPolicy("P8Io", new Dictionary<Type, ExceptionPolicyEntry> { { typeof(IOException), entry } }));

            ErrorPolicyHandler.HandleException("P8Io", new AggregateException(new FileNotFoundException()));
            Assert.Equal(1, handler.Calls);
            // No entry matches: the exception is rethrown without running the handler.
            Assert.Throws<ArgumentException>(() => ErrorPolicyHandler.HandleException("P8Io", new ArgumentException()));
            Assert.Equal(1, handler.Calls);
        }

        [Fact]
        public void EntryNeedsAtLeastOneHandler()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new ExceptionPolicyEntry(typeof(Exception), PostHandlingAction.None, new List<IExceptionHandler>()));
        }
    }
}
