namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Creates the maps of a configuration.
    /// </summary>
    public interface MJBDMAGNJKKIBGDEAHLPOFAGPJPDKJEBEIDG
    {
        MPIDPEDJIFMDMCOPGMHLMCLIKPONAGNOOLOE<TSource, TDestination> JGKAACGAJDPNLMBNDECDANOPEEFFOEKPOGCD<TSource, TDestination>(AutoMapper.MemberList memberList);
    }
}
