/*
 * Internal contract exposing one readable and writable refresh token string.
 */
namespace Authentication.Storage
{
    internal interface IRefreshTokenStore
    {
        string RefreshToken { get; set; }
    }
}
