namespace Melvemex.CrossCutting.Authentication.Browser
{
    /// <summary>
    /// The browser host of the sign-in: takes in and releases WebBrowser controls.
    /// </summary>
    public interface AuthenticationBrowser : IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK.IBrowserHost
    {
    }
}
