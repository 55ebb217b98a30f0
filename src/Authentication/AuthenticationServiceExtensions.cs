namespace Authentication
{
    public static class AuthenticationServiceExtensions
    {
        /// <summary>
        /// Drops the session and signs in anew.
        /// </summary>
        public static void RefreshLogin(this IAuthenticationService service)
        {
            service.Logout();
            service.LoginAsync().Wait();
        }
    }
}
