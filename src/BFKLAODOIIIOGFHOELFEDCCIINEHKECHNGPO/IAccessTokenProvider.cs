namespace BFKLAODOIIIOGFHOELFEDCCIINEHKECHNGPO
{
    /// <summary>
    /// Gives the access token that the embedded browser sends with each navigation.
    /// </summary>
    internal interface IAccessTokenProvider
    {
        string GetAccessToken();
    }
}
