namespace Composition
{
    /// <summary>
    /// Keyed service registry under another name: hands on to GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.
    /// </summary>
    public static class ServiceContainer
    {
        public static GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator Instance => GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.Instance;
    }
}
