/// <summary>
/// Argument guards under another name: hand on to Assertions.Assert.
/// </summary>
public class ArgumentGuard
{
    public static ArgumentGuard Default { get; } = new ArgumentGuard();

    public static void NotNull(object value) => Assertions.Assert.NotNull(value);

    public void ThrowIfNull(object value, string argumentName) => Assertions.Assert.NotNull(value, argumentName);
}
