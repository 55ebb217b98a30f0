namespace ConnectorConversion
{
    /// <summary>
    /// Checks that a deviation stays within its tolerance; hands on to Assertions.Assert.
    /// </summary>
    public class ToleranceCheck
    {
        public static ToleranceCheck Instance { get; } = new ToleranceCheck();

        public void AssertWithinTolerance(double tolerance, double deviation)
        {
            Assertions.Assert.True(deviation <= tolerance);
        }
    }
}
