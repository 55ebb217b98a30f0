using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvemex.SharedUtilities;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    /// <summary>
    /// Logs each request with the status that came back.
    /// </summary>
    public class LoggingDelegatingHandler : DelegatingHandler
    {
        public LoggingDelegatingHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            LogMessage.Info(request.Method + " " + request.RequestUri + " " + (int)response.StatusCode);
            return response;
        }
    }

    public class ExceptionDelegatingHandler : HttpHandlers.ExceptionLoggingHandler
    {
        public ExceptionDelegatingHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }
    }

    /// <summary>
    /// Sends over the system proxy with the user's credentials.
    /// </summary>
    public class DefaultHttpMessageHandler : HttpClientHandler
    {
        public DefaultHttpMessageHandler()
        {
            DefaultProxyCredentials = CredentialCache.DefaultCredentials;
        }
    }
}
