/*
 * Groups OpenID Connect string constants by area: algorithms, display modes, prompt modes and
 * token request parameter names. The value "none" appears in two nested classes, so callers pick
 * it through the class that matches its meaning.
 */
namespace IdentityModel
{
	public static class OidcConstants
	{
		public static class Algorithms
		{
			public const string None = "none";
		}

		public static class DisplayModes
		{
			public const string Popup = "popup";
		}

		public static class PromptModes
		{
			public const string None = "none";
		}

		public static class TokenRequest
		{
			public const string Key = "key";
		}
	}
}
