using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.ErrorHandler.Handlers;
using Xunit;

namespace Tests.P2
{
    public class ErrorHandlerTests
    {
        private static Exception Thrown()
        {
            try { throw new InvalidOperationException("boom"); }
            catch (Exception e) { return e; }
        }

        private sealed class Counting : ExceptionHandling.IExceptionHandler
        {
            public int Count;
            public Exception HandleException(Exception exception, Guid handlerId) { Count++; return exception; }
        }

        [Fact]
        public void ThrottlingForwardsEveryTenthOccurrenceOfAStackTrace()
        {
            var inner = new Counting();
            var handler = new ThrottlingHandler(inner);
            var exception = Thrown();
            for (int i = 0; i < 20; i++)
            {
                handler.HandleException(exception, Guid.NewGuid());
            }
            Assert.Equal(2, inner.Count);
            Assert.Throws<ArgumentNullException>(() => new ThrottlingHandler(null));
        }

        [Fact]
        public void LogAndCallbackHandlersPassTheExceptionOnAndSwallowTheirOwnFaults()
        {
            var log = new List<string>();
            var exception = Thrown();
            Assert.Same(exception, new LogExceptionHandler(log.Add).HandleException(exception, Guid.Empty));
            Assert.Single(log);
            Assert.Same(exception, new CallbackHandler(e => throw new Exception()).HandleException(exception, Guid.Empty));
        }

        private sealed class Text : FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA.ITextProvider
        {
            public string GetText() => "failed {handlingInstanceID}";
            public string GetText(int index) => GetText();
        }

        [Fact]
        public void ExceptionTypeHandlerReplacesTheExceptionWithTheHandlingId()
        {
            var id = Guid.NewGuid();
            var result = new DefaultExceptionTypeHandler(new Text(), typeof(ApplicationException)).HandleException(Thrown(), id);
            Assert.IsType<ApplicationException>(result);
            Assert.Equal("failed " + id, result.Message);
        }
    }
}
