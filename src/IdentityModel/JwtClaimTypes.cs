/*
 * Constants holding the JWT claim names for name and role.
 */
namespace IdentityModel
{
	public static class JwtClaimTypes
	{
		public const string Name = "name";

		public const string Role = "role";
	}
}
