using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public class ClientRequestContext
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Scope { get; set; }
        public string ServiceUrl { get; set; }
    }

    public interface IServiceClient
    {
        Task<string> GetAccessTokenAsync();

        DelegatingHandler CreateAuthorizedHandler(HttpMessageHandler innerHandler);
    }

    /// <summary>
    /// Client of the sign-in service: gets an access token for the application's client id and
    /// secret, and hands out handlers that send it with each request.
    /// </summary>
    public class ServiceClient : IServiceClient
    {
        private readonly ClientRequestContext context;
        private readonly HttpClient httpClient;
        private string accessToken;

        public ServiceClient(ClientRequestContext context, HttpMessageHandler handler, IntPtr ownerWindow)
        {
            this.context = context;
            httpClient = new HttpClient(handler);
        }

        /// <summary>
        /// The token is asked for once and kept for the session.
        /// </summary>
        public async Task<string> GetAccessTokenAsync()
        {
            if (accessToken == null)
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "client_credentials" },
                    { "client_id", context.ClientId },
                    { "client_secret", context.ClientSecret },
                    { "scope", context.Scope },
                });
                HttpResponseMessage response = await httpClient.PostAsync(context.ServiceUrl, form).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                accessToken = (string)JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false))["access_token"];
            }
            return accessToken;
        }

        public DelegatingHandler CreateAuthorizedHandler(HttpMessageHandler innerHandler)
        {
            return new AuthorizedHandler(this, innerHandler);
        }

        private class AuthorizedHandler : DelegatingHandler
        {
            private readonly IServiceClient serviceClient;

            public AuthorizedHandler(IServiceClient serviceClient, HttpMessageHandler innerHandler) : base(innerHandler)
            {
                this.serviceClient = serviceClient;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await serviceClient.GetAccessTokenAsync().ConfigureAwait(false));
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
