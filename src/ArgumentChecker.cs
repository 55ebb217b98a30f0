/// <summary>
/// Argument checks under another name: hand on to Assertions.Assert.
/// </summary>
public static class ArgumentChecker
{
    public static void ThrowIfNullArgument(object value, string argumentName) => Assertions.Assert.NotNull(value, argumentName);
}
