/*
 * Declares the login contract: session checks, token and claim access (all or by type), an HTTP
 * handler factory wrapping an inner handler, sync and async logout, and attaching or detaching a
 * WinForms browser.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Authentication
{
    public interface IAuthenticationService
    {
        string GetAccessToken();

        IReadOnlyList<Claim> GetClaims();

        IReadOnlyList<Claim> GetClaims(string claimType);

        DelegatingHandler CreateAuthenticationHandler(HttpMessageHandler innerHandler);

        bool IsLoggedIn();

        Task<bool> LoginAsync();

        void Logout();

        Task LogoutAsync();

        void AttachBrowser(WebBrowser browser);

        void DetachBrowser(WebBrowser browser);
    }
}
