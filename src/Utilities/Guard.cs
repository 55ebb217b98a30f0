namespace Utilities
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Guard
    {
        public static void NotNull(object value) => Assertions.Assert.NotNull(value);

        public static void NotNullOrEmpty(string value) => Assertions.Assert.NotEmpty(value);
    }
}
