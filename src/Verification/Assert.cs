namespace Verification
{
    /// <summary>
    /// Checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Assert
    {
        public static void True(bool value) => Assertions.Assert.True(value);

        public static void AreEqual(int first, int second) => Assertions.Assert.AreEqual(first, second);

        public static void AreEqual(string first, string second) => Assertions.Assert.AreEqual(first, second);
    }
}
