using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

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
            service.Login();
        }

        /// <summary>
        /// Signs in and waits until it is done. The sign-in window and what LoginAsync awaits go on
        /// through this thread's messages, so they are handled while a UI thread waits here.
        /// </summary>
        public static bool Login(this IAuthenticationService service)
        {
            Task<bool> login = service.LoginAsync();
            while (!login.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            return login.GetAwaiter().GetResult();
        }
    }
}
