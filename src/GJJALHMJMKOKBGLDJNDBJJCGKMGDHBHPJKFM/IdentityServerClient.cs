/*
 * Signs a desktop user in and out against an OpenID Connect server through
 * IdentityModel.OidcClient, and fetches user claims and refreshes tokens. Each operation builds a
 * fresh OidcClient from the validated options, and all of them share one logging backchannel
 * handler created in the constructor. Login opens a local HttpListener on the first free port from
 * a fixed list as the redirect target and drives the browser through a login handler tied to the
 * owner window. The blocking Login runs this on its own STA dispatcher thread, and the other
 * blocking wrappers wait on their async versions. Errors go through shared helpers that turn token
 * lifetime failures into one localized exception, rethrow what a warning exception wraps, and wrap
 * other server errors in SignInErrorException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using Microsoft.IdentityModel.Tokens;

namespace GJJALHMJMKOKBGLDJNDBJJCGKMGDHBHPJKFM
{
    internal class IdentityServerClient : IIdentityServerClient
    {
        /// <summary>
        /// Candidate loopback ports for the redirect listener, filled by the static constructor and
        /// tried in list order by CreateHttpListener.
        /// </summary>
        private static readonly IList<int> ListenerPorts;

        /// <summary>
        /// One handler shared by every OidcClient and HttpClient this instance creates; the
        /// HttpClients are built with disposeHandler false so it survives their use.
        /// </summary>
        private readonly HttpMessageHandler backchannelHandler;
        private readonly OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.SignInClientOptions clientOptions;
        private readonly IntPtr ownerWindowHandle;

        public IdentityServerClient(OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.SignInClientOptions options, IntPtr windowHandle)
            : this(options, null, windowHandle)
        {
        }

        /// <summary>
        /// Rejects null options, blank ClientId, Scope, ClientSecret or ServiceUrl, and a zero
        /// window handle, so later methods can use these values without checking them again.
        /// </summary>
        public IdentityServerClient(
            OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.SignInClientOptions options,
            HttpMessageHandler handler,
            IntPtr windowHandle)
        {
            if (options == null)
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268930));
            if (string.IsNullOrWhiteSpace(options.ClientId))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268948), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269028));
            if (string.IsNullOrWhiteSpace(options.Scope))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269048), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269122));
            if (string.IsNullOrWhiteSpace(options.ClientSecret))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269136), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269224));
            if (string.IsNullOrWhiteSpace(options.ServiceUrl))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269252), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269336));
            if (windowHandle == IntPtr.Zero) throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268844));

            clientOptions = options;
            ownerWindowHandle = windowHandle;
            // When the caller passes a chain of DelegatingHandlers, the loop walks to the last one
            // in the chain. If that one has no inner handler, it gets an HttpClientHandler, so a
            // request sent through the chain has a handler at the end.
            var client = handler as DelegatingHandler;
            if (client != null)
            {
                for (; client.InnerHandler != null && client.InnerHandler is DelegatingHandler; client = (DelegatingHandler)client.InnerHandler)
                {
                }
                if (client.InnerHandler == null)
                    client.InnerHandler = new HttpClientHandler();
            }
            // Whatever was passed, or a new HttpClientHandler when it was null, is wrapped once in
            // the logging handler that every backchannel call goes through.
            backchannelHandler = new EANEJGPKFNFMEMHPPKCELBDCDLGBLLBLANHL.BackchannelLoggingHandler(handler ?? new HttpClientHandler());
        }

        public IList<System.Security.Claims.Claim> GetUserClaims(
            string accessToken)
        {
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246204), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(67944));
            try
            {
                // Running the async call on the thread pool keeps its awaits from trying to resume
                // on a synchronization context that this thread is blocking on. Failures come back
                // wrapped in an AggregateException.
                return Task.Run(() => GetUserClaimsAsync(accessToken)).Result;
            }
            catch (AggregateException ex)
            {
                // Rethrows the innermost non-aggregate exception with its original stack trace.
                // For example, an AggregateException holding a SignInErrorException surfaces as
                // that SignInErrorException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(UnwrapAggregateException(ex))
                    .Throw();
            }
            // Throw always throws, so this return only satisfies the rule that every path returns
            // a value.
            return new List<System.Security.Claims.Claim>(0);
        }
        public async Task<IList<System.Security.Claims.Claim>> GetUserClaimsAsync(string accessToken)
        {
            if (string.IsNullOrWhiteSpace(accessToken))
                throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246204), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(67944));
            try
            {
                // Uses the server's userinfo endpoint with the given access token. An error result
                // becomes a SignInErrorException through ThrowIfError, unless the error text names
                // a token lifetime failure.
                var client = new OidcClient(CreateOidcClientOptions());
                var userInfoResult = await client.GetUserInfoAsync(accessToken);
                ThrowIfError(userInfoResult.IsError, userInfoResult.Error);
                var claims = userInfoResult.Claims.ToList();
                return claims;

            }
            catch (HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The order matters: a token lifetime failure anywhere in the chain wins first,
                // then a wrapped warning's inner exception is rethrown, and only otherwise does
                // the original exception propagate.
                ThrowIfTokenLifetimeInvalid(ex);
                RethrowWarningInnerException(ex);
                throw;
            }
        }

        public LoginResult Login()
        {
            Exception exception = null;
            LoginResult result = null;
            // Runs LoginAsync on a dedicated STA thread that pumps a WPF dispatcher loop, while
            // the calling thread waits on Join until that loop stops.
            var thread = new System.Threading.Thread(() =>
            {
                var dispatcher = Dispatcher.CurrentDispatcher;
                // The continuation records either the result or the failure and then shuts the
                // dispatcher down, which ends Dispatcher.Run and lets the thread finish. If
                // t.Result throws, result stays null and only exception is set.
                LoginAsync().ContinueWith(t =>
                {
                    try
                    {
                        result = t.Result;
                        // Repeats the error check on the returned result. A resulting
                        // SignInErrorException is caught by the general catch below and stored.
                        ThrowIfError(result.IsError, result.Error);
                    }
                    catch (AggregateException ex)
                    {
                        exception = UnwrapAggregateException(ex);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        dispatcher?.InvokeShutdown();
                    }
                });
                // The continuation may already have started shutdown if the login finished
                // quickly, so the loop is entered only while shutdown has not begun.
                if (!dispatcher.HasShutdownStarted) Dispatcher.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (exception != null)
            {
                // Sign-in error and warning exceptions are rethrown as they are. Any other failure
                // is first checked for a token lifetime cause and then rethrown with its original
                // stack.
                if(exception is HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException || exception is HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInWarningException)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
                ThrowIfTokenLifetimeInvalid(exception);
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
            }

            return result;
        }
        public async Task<LoginResult> LoginAsync()
        {
            try
            {
                // Disposing the listener at the end of the login frees its port for later
                // attempts. A null listener means none of the listed ports could be started.
                using (var httpListener = CreateHttpListener())
                {
                    if (httpListener == null)
                        throw new Exception(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270010));

                    var options = CreateOidcClientOptions();
                    // The listener has exactly one prefix, added in CreateHttpListener, so the
                    // redirect URI is that local address with the chosen port.
                    options.RedirectUri = httpListener.Prefixes.First();
                    HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD.ILoginHandler interop = new HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD.HttpListenerLoginHandler(
                        ownerWindowHandle, httpListener, null, null);

                    // LoginBrowser adapts the listener-based handler to the library's browser
                    // interface, so OidcClient sends the authorize request through it and receives
                    // the callback on the listener.
                    options.Browser =
                        new LoginBrowser(interop);

                    var client = new OidcClient(options);

                    // The value sent with the second extra parameter depends on whether the
                    // authority URL contains a given substring, compared case-insensitively.
                    var extraParams = options.Authority.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270118), StringComparison.OrdinalIgnoreCase) >= 0
                    ? CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270230)
                    : CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270148);

                    var customData = new Dictionary<string, string>
                    {
                        { CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(62268), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270310) },
                        { CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(62244), extraParams }
                    };

                    // Both dictionary entries are added to the front-channel authorize request.
                    // The timeout cast truncates fractional seconds, so a BrowserTimeout of 90.7
                    // seconds is passed as 90.
                    var result = await client.LoginAsync(new LoginRequest { BrowserDisplayMode = DisplayMode.Visible,
                        BrowserTimeout = (int)options.BrowserTimeout.TotalSeconds,
                        FrontChannelExtraParameters = customData });
                    ThrowIfError(result.IsError, result.Error);
                    return result;
                }
            }
            catch (HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ThrowIfTokenLifetimeInvalid(ex);
                RethrowWarningInnerException(ex);
                throw;
            }
        }

        /// <summary>
        /// Blocks until LogoutAsync finishes and rethrows its unwrapped failure, the same way
        /// GetUserClaims does.
        /// </summary>
        public void Logout(string refreshToken)
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269360));
            try
            {
                Task.Run(() => LogoutAsync(refreshToken)).Wait();
            }
            catch (AggregateException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(UnwrapAggregateException(ex))
                    .Throw();
            }
        }

        public async Task LogoutAsync(string refreshToken)
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269360));
            try
            {
                // Refreshing first is the only way this method gets an identity token for the
                // end-session request. It must come before revocation because it redeems the same
                // refresh token. Any failure just leaves identityToken null and skips the browser
                // step.
                string identityToken = null;
                try
                {
                    var client = new OidcClient(CreateOidcClientOptions());
                    var refreshTokenResult = await client.RefreshTokenAsync(refreshToken);
                    identityToken = refreshTokenResult.IdentityToken;
                }
                catch
                {
                    // ignored
                }

                // Discovery supplies both the revocation and end-session endpoints. A discovery
                // error goes through ThrowIfError together with its exception, so a token lifetime
                // or warning cause is surfaced first.
                var disco = await new HttpClient(backchannelHandler, false).GetDiscoveryDocumentAsync(clientOptions.ServiceUrl);
                ThrowIfError(disco.IsError, disco.Error, disco.Exception);

                // Revokes the refresh token at the server, authenticating with the configured
                // client id and secret and naming the token type in the hint.
                var tokenRevocationResponse = await new HttpClient(backchannelHandler, false).RevokeTokenAsync(new TokenRevocationRequest { Address = disco.RevocationEndpoint,
                    ClientId = clientOptions.ClientId, ClientSecret = clientOptions.ClientSecret,
                    Token = refreshToken, TokenTypeHint = IdentityModel.OidcConstants.TokenTypes.RefreshToken });

                ThrowIfError(tokenRevocationResponse.IsError, tokenRevocationResponse.Error, tokenRevocationResponse.Exception);

                if (!string.IsNullOrWhiteSpace(identityToken))
                {
                    // Setting Query replaces any query already on the end-session endpoint. The
                    // collection from ParseQueryString URL-encodes the identity token when it is
                    // turned into a string.
                    var uriBuilder = new UriBuilder(disco.EndSessionEndpoint);
                    var query = System.Web.HttpUtility.ParseQueryString(string.Empty);

                    query[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(270324)] = identityToken;
                    uriBuilder.Query = query.ToString();

                    var endSessionEndpoint = uriBuilder.ToString();
                    // Opens the end-session URL outside the app so the server's browser session is
                    // ended as well, not only the stored tokens.
                    HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD.IUrlLauncher launcher = new HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD.BrowserUrlOpener();
                    launcher.Open(endSessionEndpoint);
                }

                identityToken = null;
                disco = null;
            }
            catch (HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException)
            {
                throw;
            }
            catch (HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInWarningException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ThrowIfTokenLifetimeInvalid(ex);
                RethrowWarningInnerException(ex);
                throw;
            }
        }

        public RefreshTokenResult RefreshToken(
            string refreshToken)
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269360));
            try
            {
                // Same blocking pattern as GetUserClaims; the null return after the catch is never
                // reached, because Throw always throws.
                return Task.Run(() => RefreshTokenAsync(refreshToken)).Result;
            }
            catch (AggregateException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(UnwrapAggregateException(ex))
                    .Throw();
            }

            return null;
        }

        public async Task<RefreshTokenResult> RefreshTokenAsync(string refreshToken)
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269360));
            try
            {
                // A successful result carries the new tokens from the server, and an error result
                // is turned into an exception by ThrowIfError.
                var client = new OidcClient(CreateOidcClientOptions());
                var refreshTokenResult = await client.RefreshTokenAsync(refreshToken);
                ThrowIfError(refreshTokenResult.IsError, refreshTokenResult.Error);
                return refreshTokenResult;
            }
            catch (HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ThrowIfTokenLifetimeInvalid(ex);
                RethrowWarningInnerException(ex);
                throw;
            }
        }

        /// <summary>
        /// Does nothing when request is false. Otherwise it checks in this order: a token lifetime
        /// exception in the inner chain, a token lifetime type name in the error text, and a
        /// warning in the inner chain. Only when none of these match does it throw
        /// SignInErrorException carrying the error and the inner exception.
        /// </summary>
        private static void ThrowIfError(bool request, string error, Exception innerException = null)
        {
            if (!request) return;
            if (innerException != null)
                ThrowIfTokenLifetimeInvalid(innerException);
            ThrowIfTokenLifetimeInvalid(error);
            if (innerException != null)
                RethrowWarningInnerException(innerException);
            throw new HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInErrorException(error, innerException);
        }
        /// <summary>
        /// Finds the first SignInWarningException in the InnerException chain and rethrows the
        /// exception it wraps, after marking that exception's Data with a flag set to true. For a
        /// chain of HttpRequestException, then warning, then X, X is marked and thrown. With no
        /// warning in the chain, it returns without throwing.
        /// </summary>
        private static void RethrowWarningInnerException(Exception ex)
        {
            var tempEx = ex;
            while (tempEx != null && !(tempEx is HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.SignInWarningException))
                tempEx = tempEx.InnerException;

            if(tempEx == null)return;
            tempEx.InnerException?.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(267976), true);
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(tempEx.InnerException).Throw();
        }
        /// <summary>
        /// Any SecurityTokenNotYetValidException or SecurityTokenExpiredException at any depth
        /// produces the localized lifetime exception. It wraps the outermost exception passed in,
        /// not the matching inner one.
        /// </summary>
        private static void ThrowIfTokenLifetimeInvalid(Exception ex)
        {
            for (Exception tempEx = ex; tempEx != null; tempEx = tempEx.InnerException)
            {
                if (tempEx is SecurityTokenNotYetValidException || tempEx is SecurityTokenExpiredException)
                {
                    throw new HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.NKCOFBJAFIKLLHMEEJMHJLDKNLHGEOLIADIG(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948417), ex);
                }
            }
        }
        /// <summary>
        /// Used when only error text is available. The not-yet-valid type name is checked before
        /// the expired one, and a new token exception is built from the text so the thrown
        /// exception still has a typed inner cause.
        /// </summary>
        private static void ThrowIfTokenLifetimeInvalid(string ex)
        {
            if (ex.IndexOf(typeof(SecurityTokenNotYetValidException).FullName,
                    StringComparison.OrdinalIgnoreCase) >= 0)
            {
                throw new HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.NKCOFBJAFIKLLHMEEJMHJLDKNLHGEOLIADIG(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948417), new SecurityTokenNotYetValidException(ex));
            }
            if (ex.IndexOf(typeof(SecurityTokenExpiredException).FullName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                throw new HLHFDEIMGIKPALJOLELMBOPLNEBCEOCKIDPL.NKCOFBJAFIKLLHMEEJMHJLDKNLHGEOLIADIG(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948417), new SecurityTokenExpiredException(ex));
            }
        }
        /// <summary>
        /// Follows the first InnerException down through nested AggregateExceptions. If an
        /// aggregate has no inner exception, the loop ends on null and the original aggregate is
        /// returned instead.
        /// </summary>
        private static Exception UnwrapAggregateException(AggregateException ex)
        {
            Exception innerEx = ex;
            while (innerEx is AggregateException) innerEx = innerEx.InnerException;
            return innerEx ?? ex;
        }

        private HttpListener CreateHttpListener()
        {
            HttpListener httpListener = null;
            // Takes the first port whose listener starts. Start fails when the port is taken or
            // the prefix is not allowed, and that failure only moves the loop on to the next port.
            // If every port fails, the method returns null.
            foreach (var port in ListenerPorts)
            {
                try
                {
                    httpListener = new HttpListener();
                    // The prefix format is a hidden string; the add-in's config gives its form.
                    string prefix = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269388);
                    // The configured value for this key is used as the format string when present,
                    // otherwise the key itself. The port fills the format's placeholder.
                    httpListener.Prefixes.Add(string.Format(AppSettings.Instance[prefix] ?? prefix, port));
                    httpListener.Start();

                    break;
                }
                catch
                {
                    httpListener = null;
                }
            }
            return httpListener;
        }

        /// <summary>
        /// Builds new options on every call, with the same authority, client credentials, scope and
        /// shared backchannel handler each time. They use the authorization code flow with
        /// form-post responses and do not require an access-token hash.
        /// </summary>
        private OidcClientOptions CreateOidcClientOptions() => new OidcClientOptions
        {
            Authority = clientOptions.ServiceUrl,
            BrowserTimeout = clientOptions.BrowserTimeout,
            ClientId = clientOptions.ClientId,
            ClientSecret = clientOptions.ClientSecret,
            Scope = clientOptions.Scope,
            ResponseMode = OidcClientOptions.AuthorizeResponseMode.FormPost,
            Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,
            Policy = new Policy() { RequireAccessTokenHash = false },
            BackchannelHandler = backchannelHandler
        };

        static IdentityServerClient()
        {
            // Six fixed ports, tried in this order, so a login uses the first one free on the
            // machine.
            ListenerPorts = new List<int> { 49347, 51928, 53413, 56825, 62398, 64345 };
        }
    }
}
