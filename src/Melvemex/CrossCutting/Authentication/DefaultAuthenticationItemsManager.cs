/*
 * Keeps one user's OpenID Connect sign-in state in memory (access token, its expiry and claims)
 * and keeps the refresh token in the shared options object, writing it back on each successful
 * sign-in or refresh and blanking it on logout. Login and LoginAsync reuse a token that is still
 * fresh, then try a silent refresh with the stored refresh token, then fall back to interactive
 * login through the OIDC client. Token reads refresh on demand. A single-slot semaphore with a
 * two-second wait guards login, logout, session clearing and token reads, and the private helpers
 * run only while it is held. The explicit interface members forward to the public ones or repeat
 * their locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melvemex.CrossCutting.Authentication.Browser;
using Melvemex.CrossCutting.Authentication.Http;
using Melvemex.CrossCutting.Authentication.Oidc;
using Melvemex.CrossCutting.Authentication.Options;
using Melvemex.CrossCutting.Exceptions;
using Melvemex.Logger;

namespace Melvemex.CrossCutting.Authentication
{
    public class DefaultAuthenticationItemsManager : IAuthenticationItemsManager, IAuthenticationSession, global::Authentication.IAuthenticationService
    {
        /// <summary>
        /// Every locked member waits at most this long. On timeout GetAccessToken returns an empty
        /// string, Login and LoginAsync return false, and Logout and ClearSession do nothing.
        /// </summary>
        private static readonly TimeSpan LOCK_TIMEOUT = TimeSpan.FromSeconds(2);

        private readonly OidcAuthenticationClient _oidcClient;
        private readonly AuthenticationClientOptions _options;
        private readonly AuthenticationBrowser _browser;
        /// <summary>
        /// Replaced as a whole on each sign-in or clear rather than edited in place, so lists
        /// already handed out by GetUserClaims are unaffected.
        /// </summary>
        private IList<Claim> _claims;
        private string _accessToken;
        /// <summary>
        /// DateTime.MinValue means no usable token. Refresh results set it in local time from
        /// DateTime.Now plus the lifetime in seconds.
        /// </summary>
        private DateTime _accessTokenExpiration;
        /// <summary>
        /// SemaphoreSlim is not reentrant, so the private helpers must not call a public locking
        /// member; doing so would wait on itself until the timeout.
        /// </summary>
        private readonly SemaphoreSlim _lock;

        internal DefaultAuthenticationItemsManager(ILoggingSystem loggingSystem, OidcAuthenticationClient oidcClient, AuthenticationClientOptions oidcClientOptions, 
            AuthenticationBrowser browser = null)
        {
            RuntimeGuard.Instance.Initialize();
            // Set before the argument checks, together with the lock, so these fields hold known
            // values however construction proceeds.
            _accessTokenExpiration = DateTime.MinValue;
            _lock = new SemaphoreSlim(1, 1);

            if (loggingSystem == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(267884));
            }

            if (oidcClient == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(267918));
            }

            if (oidcClientOptions == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(267942));
            }

            _oidcClient = oidcClient;
            _options = oidcClientOptions;
            // Without a browser argument, an embedded browser is built around this manager.
            _browser = browser ?? new EmbeddedAuthenticationBrowser(this);
            // Starts empty so the claim getters have a list to copy before any sign-in.
            _claims = new List<Claim>();
        }

        /// <inheritdoc/>
        public string GetAccessToken()
        {
            string accessToken;
            if (_lock.Wait(LOCK_TIMEOUT))
            {
                try
                {
                    // Holding the lock here stops a concurrent Login or Logout from replacing the
                    // token while an expired one is being refreshed. A refresh failure propagates
                    // to the caller after the finally block releases the lock.
                    accessToken = GetValidAccessToken();
                }
                finally
                {
                    _lock.Release();
                }
            }
            else
            {
                return string.Empty;
            }

            return accessToken;
        }

        /// <inheritdoc/>
        public IReadOnlyList<Claim> GetUserClaims()
        {
            // Reads the field without the lock and returns a copy, so the caller gets a snapshot
            // that later sign-ins or clears do not change.
            return new List<Claim>(_claims).AsReadOnly();
        }

        /// <inheritdoc/>
        public IReadOnlyList<Claim> GetUserClaims(string claimType)
        {
            // Null, empty and whitespace-only types are all rejected with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(claimType))
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(24054));
            }

            // Claim types match case-insensitively: "Role" also selects claims typed "role".
            return new List<Claim>(_claims.Where(c => c.Type.Equals(claimType, StringComparison.OrdinalIgnoreCase))).AsReadOnly();
        }

        /// <inheritdoc/>
        public System.Net.Http.DelegatingHandler GetBearerTokenHandler(HttpMessageHandler innerHandler)
        {
            if (innerHandler == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(261680));
            }

            // Gives the handler this manager and the caller's inner handler.
            return new BearerTokenHandler(this, innerHandler);
        }

        /// <inheritdoc/>
        public bool Login()
        {
            if (_lock.Wait(LOCK_TIMEOUT))
            {
                try
                {
                    // A token that is still more than five minutes from expiry counts as already
                    // logged in, and nothing is contacted.
                    if (!IsExpired())
                    {
                        return true;
                    }

                    // Blanking the token first means that if both refresh and interactive login
                    // fail, IsLoggedIn reports false. The refresh token and claims are kept so the
                    // refresh below can still use them.
                    ClearInMemorySessionData();

                    // Try refreshing first if we have refresh token.
                    if (!string.IsNullOrWhiteSpace(_options.RefreshToken))
                    {
                        try
                        {
                            RefreshToken();
                            return true;
                        }
                        catch (LogMessageException)
                        {
                            // LogMessageException passes through untouched, and the catch-all
                            // below never handles it.
                            throw;
                        }
                        catch (AuthenticationAggregateException ex)
                        {
                            // Rethrows the wrapped inner exception with its original stack trace.
                            // The throw that follows never runs, but the compiler requires it
                            // because it cannot see that Throw does not return.
                            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // An exception whose Data holds this key is rethrown as is. Any other
                            // exception is logged, and control falls through to interactive login.
                            if (ex.Data.Contains(StringTable.Instance.GetString(267976)))
                            {
                                ExceptionDispatchInfo.Capture(ex).Throw();
                            }

                            AuthenticationLog.Logger
                                .Error(StringTable.Instance.GetString(268018), LogMessages.ERROR_FOUND,
                                     $"{StringTable.Instance.GetString(268084)}{ex.GetType().Name}{StringTable.Instance.GetString(268100)}{ex.Message}{StringTable.Instance.GetString(268126)}{ex.StackTrace}");
                        }
                    }

                    // Interactive login if refresh failed or not available.
                    try
                    {
                        var loginResult = _oidcClient.Login();
                        // Unlike the refresh path, the expiry here comes from the login result
                        // itself, and the claims come from the returned user.
                        HandleLoginSuccess(loginResult.AccessToken, loginResult.RefreshToken, loginResult.AccessTokenExpiration, loginResult.User.Claims.ToList());
                        return true;
                    }
                    catch (AuthenticationAggregateException agEx)
                    {
                        ExceptionDispatchInfo.Capture(agEx.InnerException).Throw();
                        throw;
                    }

                    catch (LogMessageException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Data.Contains(StringTable.Instance.GetString(267976)))
                        {
                            ExceptionDispatchInfo.Capture(ex).Throw();
                        }

                        // In the synchronous version a logged failure leaves the try block without
                        // returning, so the method reaches the final return false after the lock
                        // is released.
                        AuthenticationLog.Logger
                            .Error(StringTable.Instance.GetString(268018), LogMessages.ERROR_FOUND,
                                     $"{StringTable.Instance.GetString(268084)}{ex.GetType().Name}{StringTable.Instance.GetString(268100)}{ex.Message}{StringTable.Instance.GetString(268126)}{ex.StackTrace}");
                    }
                }
                finally
                {
                    _lock.Release();
                }
            }

            // Reached on lock timeout or after a logged interactive-login failure.
            return false;
        }

        /// <inheritdoc/>
        public async Task<bool> LoginAsync()
        {
            if (await _lock.WaitAsync(LOCK_TIMEOUT).ConfigureAwait(false))
            {
                try
                {
                    // Same sequence as Login, awaiting the client's asynchronous calls while the
                    // semaphore is held.
                    if (!IsExpired()) return true;

                    ClearInMemorySessionData();

                    // Step 1: Try silent refresh
                    if (!string.IsNullOrWhiteSpace(_options.RefreshToken))
                    {
                        try
                        {
                            // The call is awaited without ConfigureAwait(false), unlike the lock
                            // wait above.
                            await RefreshTokenAsync();
                            return true;
                        }
                        catch (LogMessageException)
                        {
                            throw;
                        }
                        catch (AuthenticationAggregateException aex)
                        {
                            ExceptionDispatchInfo.Capture(aex.InnerException).Throw();
                            throw;
                        }
                        catch (Exception ex)
                        {
                            if (ex.Data.Contains(StringTable.Instance.GetString(267976)))
                            {
                                ExceptionDispatchInfo.Capture(ex).Throw();
                            }

                            AuthenticationLog.Logger
                                .Error(StringTable.Instance.GetString(268018), LogMessages.ERROR_FOUND,
                                     $"{StringTable.Instance.GetString(268084)}{ex.GetType().Name}{StringTable.Instance.GetString(268100)}{ex.Message}{StringTable.Instance.GetString(268126)}{ex.StackTrace}");
                        }
                    }

                    // Step 2: Interactive login
                    try
                    {
                        var loginResult = await _oidcClient.LoginAsync();
                        HandleLoginSuccess(loginResult.AccessToken, loginResult.RefreshToken, loginResult.AccessTokenExpiration, loginResult.User.Claims.ToList());
                        return true;
                    }
                    catch (AuthenticationAggregateException agEx)
                    {
                        ExceptionDispatchInfo.Capture(agEx.InnerException).Throw();
                        throw;
                    }
                    catch (LogMessageException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Data.Contains(StringTable.Instance.GetString(267976)))
                        {
                            ExceptionDispatchInfo.Capture(ex).Throw();
                        }

                        AuthenticationLog.Logger
                            .Error(StringTable.Instance.GetString(268018), LogMessages.ERROR_FOUND,
                                     $"{StringTable.Instance.GetString(268084)}{ex.GetType().Name}{StringTable.Instance.GetString(268100)}{ex.Message}{StringTable.Instance.GetString(268126)}{ex.StackTrace}");
                        // Here the logged failure returns false directly. The finally block still
                        // releases the lock.
                        return false;
                    }
                }
                finally
                {
                    _lock.Release();
                }
            }
            return false;
        }

        /// <inheritdoc/>
        public void Logout()
        {
            if (_lock.Wait(LOCK_TIMEOUT))
            {
                try
                {
                    // Passes the current refresh token to the client's logout.
                    _oidcClient.Logout(_options.RefreshToken);
                }
                catch (AuthenticationAggregateException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
                finally
                {
                    // Runs whether or not the client call failed, so local session data is always
                    // discarded once the lock was taken. It also runs before Release, so no other
                    // caller can observe a half-cleared state.
                    ClearSessionData();
                    _lock.Release();
                }
            }
        }

        /// <inheritdoc/>
        public async Task LogoutAsync()
        {
            if (await _lock.WaitAsync(LOCK_TIMEOUT).ConfigureAwait(false))
            {
                try
                {
                    // Pass the refresh token to trigger revocation
                    await _oidcClient.LogoutAsync(_options.RefreshToken);
                }
                catch (AuthenticationAggregateException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
                finally
                {
                    ClearSessionData();
                    _lock.Release();
                }
            }
        }

        public void AttachBrowser(WebBrowser webBrowser)
        {
            if (webBrowser == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(6934));
            }

            // Hands the control to the browser chosen in the constructor.
            _browser.Attach(webBrowser);
        }

        public void DetachBrowser(WebBrowser webBrowser)
        {
            if (webBrowser == null)
            {
                throw new ArgumentNullException(StringTable.Instance.GetString(6934));
            }

            _browser.Detach(webBrowser);
        }

        private bool IsExpired()
        {
            if (string.IsNullOrWhiteSpace(_accessToken))
            {
                return true;
            }

            // Counts a token as expired five minutes before its stated expiry. For example, an
            // expiry of 10:03 checked at 10:00 gives 10:03 < 10:05, which is true, so the token is
            // refreshed early.
            return _accessTokenExpiration < DateTime.Now.AddMinutes(5);
        }

        /// <summary>
        /// Resets the in-memory session data. Does not remove stored data.
        /// </summary>
        private void ClearInMemorySessionData()
        {
            // The refresh token and claims stay, so a silent refresh is still possible afterwards.
            _accessToken = string.Empty;
            _accessTokenExpiration = DateTime.MinValue;
        }

        /// <summary>
        /// Clears all session data including the refresh token and claims.
        /// </summary>
        private void ClearSessionData()
        {
            ClearInMemorySessionData();
            // Writes to the shared options object, so every other reader of these options also
            // loses the refresh token.
            _options.RefreshToken = string.Empty;
            _claims = new List<Claim>();
        }

        private string GetValidAccessToken()
        {
            if (IsExpired())
            {
                // Calls the private refresh directly instead of Login, because the caller already
                // holds the non-reentrant lock.
                RefreshToken();
            }

            return _accessToken;
        }

        private void RefreshToken()
        {
            var refreshTokenResult = _oidcClient.RefreshToken(_options.RefreshToken);
            // The expiry is computed locally from ExpiresIn. For example, 3600 seconds at 10:00
            // gives 11:00, and IsExpired then treats the token as stale from 10:55. Claims are
            // fetched anew with the new access token.
            HandleLoginSuccess(
                refreshTokenResult.AccessToken,
                refreshTokenResult.RefreshToken,
                DateTime.Now.AddSeconds(refreshTokenResult.ExpiresIn),
                _oidcClient.GetUserClaims(refreshTokenResult.AccessToken));
        }

        private async Task RefreshTokenAsync()
        {
            var refreshTokenResult = await _oidcClient.RefreshTokenAsync(_options.RefreshToken);
            // The expiry is calculated before the claims call is awaited, so it reflects when the
            // token response arrived.
            HandleLoginSuccess(
                refreshTokenResult.AccessToken,
                refreshTokenResult.RefreshToken,
                DateTime.Now.AddSeconds(refreshTokenResult.ExpiresIn),
                await _oidcClient.GetUserClaimsAsync(refreshTokenResult.AccessToken));
        }

        private void HandleLoginSuccess(string accessToken, string refreshToken, DateTime accessTokenExpiration, IList<Claim> claims)
        {
            _accessToken = accessToken;
            // A null refresh token is stored as empty, so later logins skip the silent refresh
            // step instead of passing null to the client.
            _options.RefreshToken = refreshToken ?? string.Empty;
            _accessTokenExpiration = accessTokenExpiration;
            // Stores the caller's list itself rather than a copy.
            _claims = claims;
        }

        /// <summary>
        /// The commands' sign-in service: its members that are named otherwise here hand on.
        /// Signed in while an access token is held.
        /// </summary>
        IReadOnlyList<Claim> global::Authentication.IAuthenticationService.GetClaims() => GetUserClaims();

        IReadOnlyList<Claim> global::Authentication.IAuthenticationService.GetClaims(string claimType) => GetUserClaims(claimType);

        DelegatingHandler global::Authentication.IAuthenticationService.CreateAuthenticationHandler(HttpMessageHandler innerHandler) => GetBearerTokenHandler(innerHandler);

        /// <summary>
        /// Reads the field without the lock and checks only that a token is present. An expired but
        /// non-empty token still counts as logged in.
        /// </summary>
        bool global::Authentication.IAuthenticationService.IsLoggedIn() => !string.IsNullOrWhiteSpace(_accessToken);

        void IAuthenticationSession.ClearSession()
        {
            // On lock timeout the session is left as it was.
            if (_lock.Wait(LOCK_TIMEOUT))
            {
                try
                {
                    ClearSessionData();
                }
                finally
                {
                    _lock.Release();
                }
            }
        }

        string IAuthenticationSession.GetAccessToken()
        {
            string accessToken;
            if (_lock.Wait(LOCK_TIMEOUT))
            {
                try
                {
                    // Same locking and refresh behaviour as the public GetAccessToken, including
                    // the empty-string result on timeout.
                    accessToken = GetValidAccessToken();
                }
                finally
                {
                    _lock.Release();
                }
            }
            else
            {
                return string.Empty;
            }

            return accessToken;
        }
    }
}
