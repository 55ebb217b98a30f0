namespace GJJALHMJMKOKBGLDJNDBJJCGKMGDHBHPJKFM
{
    /// <summary>
    /// The sign-in client, under the name the authentication manager knows it by.
    /// </summary>
    internal interface IIdentityServerClient : Melvemex.CrossCutting.Authentication.Oidc.OidcAuthenticationClient
    {
    }
}
