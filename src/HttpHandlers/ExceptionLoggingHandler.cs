/*
 * Message handler for an HttpClient pipeline that logs any exception thrown by the handlers below
 * it and then lets it propagate unchanged. Responses that arrive are passed up as they are,
 * whatever their status code, so only thrown failures reach the log.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
namespace HttpHandlers
{
    public class ExceptionLoggingHandler : DelegatingHandler
    {
        /// <summary>
        /// This leaves InnerHandler unset; DelegatingHandler throws InvalidOperationException on
        /// the first send unless one is assigned before then.
        /// </summary>
        public ExceptionLoggingHandler()
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public ExceptionLoggingHandler(HttpMessageHandler innerHandler):base(innerHandler)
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
            }
                catch( System.Exception ex )
                {
                    response?.Dispose();
                    KNJCOOABJOPCOICOOAOIKLIGPKGMHEOMANJC.ExceptionLog.Write(ex);
                    // A bare throw keeps the original stack trace, so callers see where the
                    // failure really happened.
                    throw;
                }
            return response;
        }

    }
}
