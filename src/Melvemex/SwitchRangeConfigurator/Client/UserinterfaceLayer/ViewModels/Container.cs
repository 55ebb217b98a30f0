namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// Keyed service registry under another name: hands on to GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.
    /// </summary>
    public static class Container
    {
        public static GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator Instance => GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.Instance;
    }
}
