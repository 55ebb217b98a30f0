namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Common base of the mapping expressions.
    /// </summary>
    public interface IMappingExpressionBase
    {
    }
}
