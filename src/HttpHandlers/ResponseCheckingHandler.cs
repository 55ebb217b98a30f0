/*
 * Message handler that checks each response and each failure from the handlers below it through
 * WebProxyErrorChecker, which can turn proxy problems into exceptions. A response is returned only
 * if the checker lets it through. On any exception, a response that was already received is
 * disposed before the exception leaves.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
namespace HttpHandlers
{
    public class ResponseCheckingHandler : DelegatingHandler
    {
        public ResponseCheckingHandler(HttpMessageHandler innerHandler):base(innerHandler)
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        protected override async
          Task<HttpResponseMessage>
             SendAsync(HttpRequestMessage request,CancellationToken cancellationToken)
        {
            HttpResponseMessage response=null;
            try
            {
                response= await base.SendAsync(request,cancellationToken);
                WebProxyHandling.WebProxyErrorChecker.Instance.ThrowOnProxyError(response);
                return response;
            }
                catch(HttpExceptions.WebProxyException)
                {
                    response?.Dispose();
                    throw;
                }
                catch( System.Exception ex )
                {
                    response?.Dispose();
                    // The checker may replace the exception with a proxy error; if it returns, the
                    // original exception is rethrown.
                    WebProxyHandling.WebProxyErrorChecker.Instance.ThrowOnProxyError( ex, request );
                    throw;
                }
        }
    }
}
