using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;

namespace Melvemex.CrossCutting.Authentication.Oidc
{
    /// <summary>
    /// The OpenID Connect client of the sign-in (IdentityServerClient): interactive sign-in through
    /// the browser, refresh, sign-out and the user's claims.
    /// </summary>
    public interface OidcAuthenticationClient
    {
        IList<Claim> GetUserClaims(string accessToken);

        Task<IList<Claim>> GetUserClaimsAsync(string accessToken);

        LoginResult Login();

        Task<LoginResult> LoginAsync();

        void Logout(string refreshToken);

        Task LogoutAsync(string refreshToken);

        RefreshTokenResult RefreshToken(string refreshToken);

        Task<RefreshTokenResult> RefreshTokenAsync(string refreshToken);
    }
}
