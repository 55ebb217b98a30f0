namespace Melvemex.CrossCutting.Authentication
{
    /// <summary>
    /// What the browser and the token handler see of the sign-in: the current token, and clearing it.
    /// </summary>
    public interface IAuthenticationSession
    {
        void ClearSession();

        string GetAccessToken();
    }
}
