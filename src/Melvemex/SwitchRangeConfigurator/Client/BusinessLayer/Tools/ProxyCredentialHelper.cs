using System.Net;
using System.Security;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Tools
{
    /// <summary>
    /// Gives the default proxy the user's credentials; a blank user name leaves it without.
    /// </summary>
    public static class ProxyCredentialHelper
    {
        public static void SetCredentials(string userName, SecureString password)
        {
            WebRequest.DefaultWebProxy.Credentials = string.IsNullOrWhiteSpace(userName) ? null : new NetworkCredential(userName, password);
        }
    }
}
