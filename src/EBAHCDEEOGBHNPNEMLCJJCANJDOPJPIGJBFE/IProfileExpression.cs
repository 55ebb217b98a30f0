namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Creates the maps of a configuration.
    /// </summary>
    public interface IProfileExpression
    {
        ITypeMapExpression<TSource, TDestination> CreateMap<TSource, TDestination>(AutoMapper.MemberList memberList);
    }
}
