namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Creates the maps of a configuration.
    /// </summary>
    public interface IProfileExpression
    {
        MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination> CreateMap<TSource, TDestination>(AutoMapper.MemberList memberList);
    }
}
