namespace DorriZo.Diagnostics
{
    /// <summary>
    /// Asserts under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Assert
    {
        public static void AreEqual(int first, int second) => Assertions.Assert.AreEqual(first, second);

        public static void True(bool value) => Assertions.Assert.True(value);
    }
}
