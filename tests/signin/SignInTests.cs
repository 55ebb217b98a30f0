using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Authentication;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using Melvemex.CrossCutting.Authentication.Options;
using Melvemex.SwitchRangeConfigurator.Client;
using Melvemex.SwitchRangeConfigurator.Client.Infrastructure;
using ServersStandIn;
using SwitchRangeContexts;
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
        /// The sign-in's window, and the user's browser, which posts a stray reply before the
        /// provider's.
        /// </summary>
        private class Window : ILoginStatusWindow, IUrlLauncher
        {
            public string ReplyAddress;
            public event EventHandler ClosedByUser { add { } remove { } }
            public void Close() { }
            public void ShowFinished() { }
            public void Show() { }

            public void Open(string url)
            {
                var client = new HttpClient();
                client.PostAsync(ReplyAddress, new StringContent("code=stray&state=other")).ContinueWith(stray => client.PostAsync(ReplyAddress, new StringContent("code=right&state=mine")));
            }
        }

        private class Context : SwitchRangeConfiguratorContext
        {
            public Context() : base(new UIDocument(new Document(new Autodesk.Revit.ApplicationServices.Application { VersionNumber = "2024" })))
            {
            }

            public bool Initialize() => InitializeSession();
        }

        /// <summary>
        /// Registers the sign-in as the start does and signs the user in: the browser step is played
        /// here (under Mono the sign-in's own window can't open), then the service signs in with its
        /// refresh token.
        /// </summary>
        internal static IAuthenticationService SignedIn(StandInServer server)
        {
            IAuthenticationService service = Registered(server);
            Assert.True(service.LoginAsync().Result);
            return service;
        }

        /// <summary>
        /// The sign-in as the start registers it, holding the refresh token of a browser step played
        /// here; no session yet.
        /// </summary>
        internal static IAuthenticationService Registered(StandInServer server)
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
            return DependencyContainer.Instance.Resolve<IAuthenticationService>(StringTable.Get(2206));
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

        [Fact]
        public void TheContextSignsInAUserWithoutASessionBeforeItGoesOn()
        {
            using (StandInServer server = new StandInServer().Start())
            {
                IAuthenticationService service = Registered(server);
                Assert.False(service.IsLoggedIn());

                Assert.True(new Context().Initialize());
                Assert.True(service.IsLoggedIn());
            }
        }

        [Fact]
        public void TheSignInWindowsFinishedStateNamesTheTextsItChanged()
        {
            var model = new HCEDJPKDLNDOFEILFEMFFAEIDAEMGAJAKACC.LoginWindowViewModel();
            var changed = new System.Collections.Generic.List<string>();
            model.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            model.NLMKEACKPGOKJDGAMEPABCEHHGJBEDEHKJCF();

            Assert.Equal(new[] { nameof(model.CancelButtonText), nameof(model.MessageText), nameof(model.IsProgressBarVisible) }, changed);
        }

        [Fact]
        public void TheLoopbackListenerTakesOnlyTheReplyThatEchoesItsState()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = string.Format(AppSettings.Instance["269388"], ((IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(address);
                listener.Start();
                var window = new Window { ReplyAddress = new Uri(new Uri(address), AppSettings.Instance["13396"]).AbsoluteUri };

                BrowserResult result = new HttpListenerLoginHandler(new IntPtr(1), listener, window, window).LoginAsync(new BrowserOptions("http://127.0.0.1/connect/authorize?state=mine", address)).Result;

                Assert.Equal("code=right&state=mine", result.Response);
            }
        }
    }
}
