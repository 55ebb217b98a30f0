using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Authentication;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using Melvemex.CrossCutting.Authentication.Options;
using Melvemex.SwitchRangeConfigurator.Client;
using Melvemex.SwitchRangeConfigurator.Client.Infrastructure;
using ServersStandIn;
using Xunit;

namespace Tests.SignIn
{
    /// <summary>
    /// The commands' sign-in service as the start registers it, against the stand-in of the sign-in service.
    /// </summary>
    public class SignInTests
    {
        /// <summary>Plays the user's browser: asks for the sign-in page and hands back the form it posts.</summary>
        private class Browser : IBrowser
        {
            public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
            {
                string page = await new HttpClient().GetStringAsync(options.StartUrl);
                var fields = Regex.Matches(page, "name=\"([^\"]*)\" value=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value + "=" + Uri.EscapeDataString(m.Groups[2].Value));
                return new BrowserResult { ResultType = BrowserResultType.Success, Response = string.Join("&", fields) };
            }
        }

        /// <summary>
        /// Registers the sign-in as the start does and signs the user in: the browser step is played
        /// here (under Mono the sign-in's own window can't open), then the service signs in with its
        /// refresh token.
        /// </summary>
        internal static IAuthenticationService SignedIn(StandInServer server)
        {
            var options = new AuthenticationClientOptions { ServiceUrl = server.BaseUrl.TrimEnd('/'), ClientId = "client", ClientSecret = "secret", Scope = "openid email offline_access" };
            App.RegisterSignIn(options, new IntPtr(1));
            options.RefreshToken = new OidcClient(new OidcClientOptions
            {
                Authority = options.ServiceUrl,
                ClientId = options.ClientId,
                ClientSecret = options.ClientSecret,
                Scope = options.Scope,
                RedirectUri = server.BaseUrl,
                ResponseMode = OidcClientOptions.AuthorizeResponseMode.FormPost,
                Policy = new Policy { RequireAccessTokenHash = false },
                Browser = new Browser(),
            }).LoginAsync(new LoginRequest()).Result.RefreshToken;
            IAuthenticationService service = DependencyContainer.Instance.Resolve<IAuthenticationService>(StringTable.Get(2206));
            Assert.True(service.LoginAsync().Result);
            return service;
        }

        [Fact]
        public void TheSignedInUsersClaimIsFoundByItsTypeUntilSignOut()
        {
            using (StandInServer server = new StandInServer().Start())
            {
                IAuthenticationService service = SignedIn(server);

                Assert.Equal("user@127.0.0.1", service.GetClaims("email").Single().Value);

                service.Logout();
                Assert.Empty(service.GetClaims("email"));
                Assert.False(service.IsLoggedIn());
            }
        }
    }
}
