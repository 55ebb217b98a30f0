using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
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
    /// secret, and hands out handlers that send it with each request. It is the commands' sign-in
    /// service too: the application signs in, not a user, so no browser is shown and no user's
    /// claims come with the token.
    /// </summary>
    public class ServiceClient : IServiceClient, Authentication.IAuthenticationService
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

        public DelegatingHandler CreateAuthenticationHandler(HttpMessageHandler innerHandler) => CreateAuthorizedHandler(innerHandler);

        public string GetAccessToken() => Task.Run(GetAccessTokenAsync).Result;

        public IReadOnlyList<Claim> GetClaims() => new List<Claim>();

        public IReadOnlyList<Claim> GetClaims(string token) => new List<Claim>();

        public bool IsLoggedIn() => accessToken != null;

        public async Task<bool> LoginAsync() => await GetAccessTokenAsync().ConfigureAwait(false) != null;

        public void Logout() => accessToken = null;

        public Task LogoutAsync()
        {
            Logout();
            return Task.CompletedTask;
        }

        public void AttachBrowser(System.Windows.Forms.WebBrowser browser)
        {
        }

        public void DetachBrowser(System.Windows.Forms.WebBrowser browser)
        {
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
