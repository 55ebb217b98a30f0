using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;

namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    /// <summary>
    /// The browser step of the sign-in: opens the start address and gives back the provider's reply.
    /// </summary>
    public interface ILoginHandler
    {
        Task<BrowserResult> LoginAsync(BrowserOptions options);
    }
}
