/*
 * Internal contract for fetching an access token or clearing the held one.
 */
using System.Security.Claims;

namespace Authentication
{
    internal interface ITokenProvider
    {
        void ClearToken();

        string GetAccessToken();
    }
}
