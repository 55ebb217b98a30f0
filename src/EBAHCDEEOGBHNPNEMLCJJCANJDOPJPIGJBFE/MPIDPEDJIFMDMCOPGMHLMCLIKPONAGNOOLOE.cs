namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Configuration of a mapping between two types.
    /// </summary>
    public interface MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination>
    {
    }
}
