namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Context handed to resolvers and type converters during one mapping.
    /// </summary>
    public class ResolutionContext
    {
    }
}
