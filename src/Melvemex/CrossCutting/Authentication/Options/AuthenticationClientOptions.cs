namespace Melvemex.CrossCutting.Authentication.Options
{
    /// <summary>
    /// The sign-in settings, with the refresh token of the session.
    /// </summary>
    public class AuthenticationClientOptions : OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK.SignInClientOptions
    {
        public string RefreshToken { get; set; }
    }
}
