using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using HttpHandlers;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// The logging handler of the web client's chain. The other two raise errors whose texts come
    /// from the Win32-located text store (and wininet), which Mono lacks.
    /// </summary>
    public class HttpHandlerTests
    {
        private sealed class Failing : HttpMessageHandler
        {
            public readonly Exception Failure = new InvalidOperationException("p9");

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                => throw Failure;
        }

        [Fact]
        public async Task LoggingHandlerRethrowsTheSameFailure()
        {
            var inner = new Failing();
            var client = new HttpClient(new ExceptionLoggingHandler(inner));
            Assert.Same(inner.Failure, await Assert.ThrowsAsync<InvalidOperationException>(() => client.GetAsync("http://127.0.0.1:1/x")));
        }
    }
}
