namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// Maps an object to a new object of the destination type, by the maps of its configuration.
    /// </summary>
    public interface IMapper
    {
        TDestination Map<TDestination>(object source);
    }
}
