using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using HttpExceptions;
using TlsHandling;
using UpdateClient;
using Xunit;

namespace Tests.P10
{
    public class HttpHelperTests
    {
        class Answer : HttpMessageHandler
        {
            public HttpStatusCode Status;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
            {
                return Task.FromResult(new HttpResponseMessage(Status) { RequestMessage = request });
            }
        }

        [Fact]
        public async Task ConflictIsReportedToTheSessionAndThrown()
        {
            var session = new UpdateSession();
            var answer = new Answer { Status = HttpStatusCode.Conflict };
            var handler = (ServerErrorHandler)Activator.CreateInstance(typeof(ServerErrorHandler), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { session, answer }, null);
            var client = new HttpClient(handler);

            var ex = await Assert.ThrowsAsync<UpdateErrors.UpdateServerException>(() => client.GetAsync("http://127.0.0.1:9/update"));
            Assert.Equal(HttpStatusCode.Conflict, ex.HttpStatusCode);
            Assert.True(session.HasConflict);

            answer.Status = HttpStatusCode.NotFound;
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("http://127.0.0.1:9/update")).StatusCode);
        }

        [Fact]
        public void ConnectionResetIsATlsErrorOnlyWithoutTls12()
        {
            var reset = new HttpRequestException("send", new SocketException((int)SocketError.ConnectionReset));
            var before = ServicePointManager.SecurityProtocol;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                Assert.Same(reset, Assert.Throws<TlsException>(() => TlsErrorChecker.ThrowIfTls12Missing(reset)).InnerException);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                TlsErrorChecker.ThrowIfTls12Missing(reset);
            }
            finally
            {
                ServicePointManager.SecurityProtocol = before;
            }
        }
    }
}
