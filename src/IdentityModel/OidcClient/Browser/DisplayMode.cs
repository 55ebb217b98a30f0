/*
 * Whether the browser used for a request is shown or hidden.
 */
namespace IdentityModel.OidcClient.Browser
{
	public enum DisplayMode
	{
		Visible,
		Hidden
	}
}
