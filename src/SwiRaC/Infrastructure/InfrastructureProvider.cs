namespace SwiRaC.Infrastructure
{
    /// <summary>
    /// The country-specific infrastructure; InfrastructureProviderFactory picks one by
    /// localization.
    /// </summary>
    public abstract class InfrastructureProvider
    {
    }

    public class GermanInfrastructureProvider : InfrastructureProvider
    {
    }

    public class HungarianInfrastructureProvider : InfrastructureProvider
    {
    }

    public class DutchInfrastructureProvider : InfrastructureProvider
    {
    }
}
