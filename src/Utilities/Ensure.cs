namespace Utilities
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Ensure
    {
        public static void NotNull(object value) => Assertions.Assert.NotNull(value);
    }
}
