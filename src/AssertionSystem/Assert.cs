namespace AssertionSystem
{
    /// <summary>
    /// Checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Assert
    {
        public static void True(bool value) => Assertions.Assert.True(value);

        public static void False(bool value) => Assertions.Assert.False(value);
    }
}
