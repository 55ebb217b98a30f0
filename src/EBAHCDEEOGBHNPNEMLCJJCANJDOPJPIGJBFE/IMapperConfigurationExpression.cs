namespace EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE
{
    /// <summary>
    /// The configuration a mapper hands to its setup.
    /// </summary>
    public interface IMapperConfigurationExpression : IProfileExpression
    {
    }
}
