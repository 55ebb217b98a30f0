using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
namespace HttpHandlers
{
    /// <summary>
    /// Sends a request a second time when the server answers the first with a server error.
    /// </summary>
    public class RetryHandler : DelegatingHandler
    {
        public RetryHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);
            if ((int)response.StatusCode < 500)
            {
                return response;
            }
            response.Dispose();
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
