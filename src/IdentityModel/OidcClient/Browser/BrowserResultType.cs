/*
 * Possible outcomes of invoking a browser: success, HTTP error, user cancel, timeout or unknown
 * error.
 */
namespace IdentityModel.OidcClient.Browser
{
	public enum BrowserResultType
	{
		Success,
		HttpError,
		UserCancel,
		Timeout,
		UnknownError
	}
}
