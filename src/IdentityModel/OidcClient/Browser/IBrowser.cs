/*
 * Asynchronous contract that runs a browser with given options and returns its result.
 */
using System.Threading.Tasks;

namespace IdentityModel.OidcClient.Browser
{
	public interface IBrowser
	{
		Task<BrowserResult> InvokeAsync(BrowserOptions options);
	}
}
