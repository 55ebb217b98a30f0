namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Configuration of one destination member.
    /// </summary>
    public interface KADBILEKJCAJHGFHOGDLIJMDNAFLILJCCCBL<TSource, TDestination, TMember>
    {
    }
}
