using System.Net.Http;

namespace EANEJGPKFNFMEMHPPKCELBDCDLGBLLBLANHL
{
    /// <summary>
    /// The sign-in client's back channel: logs any exception of the requests to the provider.
    /// </summary>
    internal class BackchannelLoggingHandler : HttpHandlers.ExceptionLoggingHandler
    {
        public BackchannelLoggingHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }
    }
}
