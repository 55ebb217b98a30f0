using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Melvemex.CrossCutting.Authentication.Http
{
    /// <summary>
    /// Sends the session's access token with each request.
    /// </summary>
    internal class BearerTokenHandler : DelegatingHandler
    {
        private readonly IAuthenticationSession session;

        public BearerTokenHandler(IAuthenticationSession session, HttpMessageHandler innerHandler) : base(innerHandler)
        {
            this.session = session;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", session.GetAccessToken());
            return base.SendAsync(request, cancellationToken);
        }
    }
}
