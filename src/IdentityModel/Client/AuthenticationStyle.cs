/*
 * Choices for how client credentials are sent: a Basic authentication header, posted values, or a
 * custom way.
 */
namespace IdentityModel.Client
{
	public enum AuthenticationStyle
	{
		BasicAuthentication,
		PostValues,
		Custom
	}
}
