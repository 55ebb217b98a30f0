using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GJJALHMJMKOKBGLDJNDBJJCGKMGDHBHPJKFM;
using HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD;
using IdentityModel.OidcClient;
using Melvemex.CrossCutting.Authentication.Options;
using ServersStandIn;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// The sign-in against the stand-in of the sign-in service: the browser step through the
    /// loopback listener.
    /// </summary>
    public class SignInTests
    {
        /// <summary>The window the sign-in shows: nothing to show here.</summary>
        private class StatusView : ILoginStatusWindow
        {
            public event EventHandler ClosedByUser;

            public void Close() { }

            public void ShowFinished() { }

            public void Show() { }
        }

        /// <summary>Plays the user's browser: asks for the page and posts its form on.</summary>
        private class Browser : IUrlLauncher
        {
            public void Open(string url)
            {
                Task.Run(async () =>
                {
                    var http = new HttpClient();
                    string page = await http.GetStringAsync(url);
                    string action = Regex.Match(page, "action=\"([^\"]*)\"").Groups[1].Value;
                    var fields = Regex.Matches(page, "name=\"([^\"]*)\" value=\"([^\"]*)\"").Cast<Match>()
                        .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
                    await http.PostAsync(action, new FormUrlEncodedContent(fields));
                });
            }
        }

        /// <summary>Posts a stray reply, then the provider's.</summary>
        private class StrayThenReply : IUrlLauncher
        {
            public string RedirectUri;

            public void Open(string url)
            {
                Task.Run(async () =>
                {
                    var http = new HttpClient();
                    await http.PostAsync(RedirectUri + "other", new StringContent("code=x"));
                    await http.PostAsync(RedirectUri, new StringContent("code=right"));
                });
            }
        }

        private static AuthenticationClientOptions Options(StandInServer server)
        {
            return new AuthenticationClientOptions { ServiceUrl = server.BaseUrl.TrimEnd('/'), ClientId = "client", ClientSecret = "secret", Scope = "openid profile offline_access" };
        }

        private static LoginResult SignIn(StandInServer server)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(string.Format(AppSettings.Instance["269388"], port));
                listener.Start();
                var options = Options(server);
                var client = new OidcClient(new OidcClientOptions
                {
                    Authority = options.ServiceUrl,
                    ClientId = options.ClientId,
                    ClientSecret = options.ClientSecret,
                    Scope = options.Scope,
                    RedirectUri = listener.Prefixes.First(),
                    ResponseMode = OidcClientOptions.AuthorizeResponseMode.FormPost,
                    Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,
                    Policy = new Policy { RequireAccessTokenHash = false },
                    Browser = new LoginBrowser(new HttpListenerLoginHandler(new IntPtr(1), listener, new StatusView(), new Browser())),
                });
                return client.LoginAsync(new LoginRequest()).Result;
            }
        }

        [Fact]
        public void TheProvidersReplyComesBackThroughTheLoopbackListener()
        {
            using (StandInServer server = new StandInServer().Start())
            {
                LoginResult result = SignIn(server);

                Assert.False(result.IsError, result.Error);
                Assert.Equal("user", result.User.FindFirst("sub").Value);
                Assert.False(string.IsNullOrEmpty(result.RefreshToken));
            }
        }

        [Fact]
        public void AStrayPostDoesNotEndTheWaitForTheReply()
        {
            using (var listener = new HttpListener())
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string redirectUri = string.Format(AppSettings.Instance["269388"], port);
                listener.Prefixes.Add(redirectUri);
                listener.Start();
                    var browser = new LoginBrowser(new HttpListenerLoginHandler(new IntPtr(1), listener, new StatusView(), new StrayThenReply { RedirectUri = redirectUri }));

                var result = browser.InvokeAsync(new IdentityModel.OidcClient.Browser.BrowserOptions("http://127.0.0.1/authorize", redirectUri)).Result;

                Assert.Equal(IdentityModel.OidcClient.Browser.BrowserResultType.Success, result.ResultType);
                Assert.Equal("code=right", result.Response);
            }
        }
    }
}
