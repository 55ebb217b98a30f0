namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// The source and destination type of a map.
    /// </summary>
    public class TypePair
    {
    }
}
