using System.Windows.Forms;
using BFKLAODOIIIOGFHOELFEDCCIINEHKECHNGPO;

namespace Melvemex.CrossCutting.Authentication.Browser
{
    /// <summary>
    /// The default browser host: each WebBrowser taken in sends the session's access token with its
    /// navigations.
    /// </summary>
    internal class EmbeddedAuthenticationBrowser : AuthenticationBrowser, IAccessTokenProvider
    {
        private readonly IAuthenticationSession session;

        private readonly IBrowserRegistry host;

        public EmbeddedAuthenticationBrowser(IAuthenticationSession session)
        {
            this.session = session;
            host = new AuthorizationHeaderBrowserHost(this);
        }

        public void Attach(WebBrowser browser) => host.Register(browser);

        public void Detach(WebBrowser browser) => host.Unregister(browser);

        public string GetAccessToken() => session.GetAccessToken();
    }
}
