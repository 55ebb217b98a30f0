namespace Common
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Guard
    {
        public static void ArgumentNotNull(object value) => Assertions.Assert.NotNull(value);
    }
}
