namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Map between a source and a destination type.
    /// </summary>
    public class TypeMap
    {
    }
}
