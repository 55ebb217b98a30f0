/*
 * Proxy failure kinds; None, the zero value, means no error.
 */
namespace Melvemex.Apps.HttpCommunication.WebProxy
{
    public enum WebProxyErrorType
    {
        None,
        ConnectionRefused,
        ProxyAuthentication,
        NetworkUnreachable,
        ProxyServerRequired
    }
}
