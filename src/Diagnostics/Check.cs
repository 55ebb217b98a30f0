namespace Diagnostics
{
    /// <summary>
    /// Checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Check
    {
        public static void NotNull(object value) => Assertions.Assert.NotNull(value);
    }
}
