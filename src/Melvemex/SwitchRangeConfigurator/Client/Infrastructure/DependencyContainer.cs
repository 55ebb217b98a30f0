namespace Melvemex.SwitchRangeConfigurator.Client.Infrastructure
{
    /// <summary>
    /// Keyed service registry under another name: hands on to GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.
    /// </summary>
    public static class DependencyContainer
    {
        public static GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator Instance => GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.Instance;
    }
}
