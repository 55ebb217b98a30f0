/*
 * Kinds of response failure: protocol, HTTP, exception or policy violation, with None for no
 * error.
 */
namespace IdentityModel.Client
{
	public enum ResponseErrorType
	{
		None,
		Protocol,
		Http,
		Exception,
		PolicyViolation
	}
}
