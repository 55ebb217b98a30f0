/*
 * Adapts an injected ILoginHandler to the OidcClient IBrowser interface. InvokeAsync checks that
 * the browser options carry a start URL and an end URL. It then passes the whole options object to
 * the handler and returns the handler's BrowserResult unchanged.
 */
using System;
using System.Threading.Tasks;
using HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD;
using IdentityModel.OidcClient.Browser;

namespace GJJALHMJMKOKBGLDJNDBJJCGKMGDHBHPJKFM;

public class LoginBrowser : IBrowser
{
	private readonly ILoginHandler loginHandler;

	public LoginBrowser(ILoginHandler handler)
	{
		PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		// A null handler fails here at construction, so InvokeAsync can call loginHandler without
		// checking it.
		loginHandler = handler ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268894));
	}

	public async Task<BrowserResult> InvokeAsync(BrowserOptions options, System.Threading.CancellationToken cancellationToken = default)
	{
		if (options == null)
		{
			throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(66146));
		}
		// IsNullOrWhiteSpace rejects null, empty and blank values such as " ", and each of these
		// throws ArgumentException before the handler is reached.
		if (string.IsNullOrWhiteSpace(options.StartUrl))
		{
			throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269906), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269942));
		}
		if (string.IsNullOrWhiteSpace(options.EndUrl))
		{
			throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269962), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269994));
		}
		return await loginHandler.LoginAsync(options);
	}
}
