/// <summary>
/// Checks under another name: hand on to Assertions.Assert.
/// </summary>
public static class Check
{
    public static void NotNull(object value, string explanation) => Assertions.Assert.NotNull(value, explanation);

    public static void True(bool value) => Assertions.Assert.True(value);

    public static class Instance
    {
        public static void NotNull(object value, string explanation) => Assertions.Assert.NotNull(value, explanation);
    }

    public static class That
    {
        public static void False(bool value) => Assertions.Assert.False(value);
    }
}

/// <summary>
/// Null checks under another name: hand on to Assertions.Assert.
/// </summary>
public static class CheckHelper
{
    public static void CheckIfNull(object value) => Assertions.Assert.NotNull(value);

    public static void CheckIfNull(object value, string explanation) => Assertions.Assert.NotNull(value, explanation);
}
