namespace IBKKGGBLGENDJOEBINJGAMNOJEKGGMEKHIEM
{
    /// <summary>
    /// Keyed service registry under another name: hands on to GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.
    /// </summary>
    public static class ServiceLocatorAccessor
    {
        public static GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator Instance => GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.ServiceLocator.Instance;
    }
}
