namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Checks under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class StabiAssert
    {
        public static void True(bool value) => Assertions.Assert.True(value);
    }
}
