namespace Melvemex.SwitchRangeConfigurator.Client.DependencyInjection
{
    /// <summary>
    /// Keyed service registry under another name: hands on to GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.
    /// </summary>
    public static class DependencyResolver
    {
        public static GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator Instance => GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.Instance;
    }
}
