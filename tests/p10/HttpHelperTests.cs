using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using HttpExceptions;
using TlsHandling;
using Xunit;

namespace Tests.P10
{
    public class HttpHelperTests
    {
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
