namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Resolves a destination member value from a source member.
    /// </summary>
    public interface IMemberValueResolver<TSource, TDestination, TSourceMember, TDestinationMember>
    {
    }
}
