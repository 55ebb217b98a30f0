/*
 * Holds the JSON Web Key parameter name "x" as a constant.
 */
namespace IdentityModel.Jwk
{
	public static class JsonWebKeyParameterNames
	{
		public const string X = "x";
	}
}
