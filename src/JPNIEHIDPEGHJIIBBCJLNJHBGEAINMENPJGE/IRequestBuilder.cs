/*
 * Contract composing a request string from address, resource, authentication flag, language and
 * version.
 */
namespace JPNIEHIDPEGHJIIBBCJLNJHBGEAINMENPJGE
{
	public interface IRequestBuilder
	{
		string BuildRequest(string address, string resource, bool authenticated, string language, string version);
	}
}
