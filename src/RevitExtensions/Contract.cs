namespace RevitExtensions
{
    /// <summary>
    /// Checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Contract
    {
        public static void NotNull(object value) => Assertions.Assert.NotNull(value);

        public static void NotNull(object value, string name) => Assertions.Assert.NotNull(value, name);

        public static void True(bool value) => Assertions.Assert.True(value);
    }
}
