using System.Collections.Generic;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Melvemex.CrossCutting.Authentication
{
    /// <summary>
    /// The user's sign-in: the access token, the user's claims, a handler that sends the token,
    /// sign-in and sign-out, and the browser that shows the provider's pages.
    /// </summary>
    public interface IAuthenticationItemsManager
    {
        string GetAccessToken();

        IReadOnlyList<Claim> GetUserClaims();

        IReadOnlyList<Claim> GetUserClaims(string claimType);

        DelegatingHandler GetBearerTokenHandler(HttpMessageHandler innerHandler);

        bool Login();

        Task<bool> LoginAsync();

        void Logout();

        Task LogoutAsync();

        void AttachBrowser(WebBrowser webBrowser);

        void DetachBrowser(WebBrowser webBrowser);
    }
}
