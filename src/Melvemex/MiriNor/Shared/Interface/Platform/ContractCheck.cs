namespace Melvemex.MiriNor.Shared.Interface.Platform
{
    /// <summary>
    /// Contract checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class ContractCheck
    {
        public static class Parameter
        {
            public static void IsNotNull(object value) => Assertions.Assert.NotNull(value);
        }
    }
}
