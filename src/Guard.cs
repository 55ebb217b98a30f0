using System.Collections;
using Assertions;

/// <summary>
/// Argument and state guards under another name: each hands on to Assertions.Assert, which throws
/// an EStabiException when the check fails.
/// </summary>
public static class Guard
{
    public static void NotNull(object value) => Assert.NotNull(value);

    public static void NotNull(object value, string explanation) => Assert.NotNull(value, explanation);

    public static void NotNull(object value, int explanationId) =>
        Assert.NotNull(value, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(explanationId));

    public static void IsNotNull(object value, string explanation) => Assert.NotNull(value, explanation);

    public static void CheckForNull(this object value, string explanation) => Assert.NotNull(value, explanation);

    public static void ArgumentNotNull(object value) => Assert.NotNull(value);

    public static void ArgumentNotNull(object value, string name) => Assert.NotNull(value, name);

    public static void NotEmpty(string value) => Assert.NotEmpty(value);

    public static void NotEmpty(IList list) => Assert.NotEmpty(list);

    public static void NotNullOrEmpty(string value) => Assert.NotEmpty(value);

    public static void True(bool value) => Assert.True(value);

    public static void False(bool value) => Assert.False(value);

    /// <summary>
    /// A native call's result: false (failed) throws.
    /// </summary>
    public static void Succeeded(bool succeeded) => Assert.True(succeeded);

    public static void AreEqual(int expected, int actual) => Assert.AreEqual(expected, actual);

    /// <summary>The value is at least the minimum.</summary>
    public static void AtLeast(int minimum, int value) => Assert.GreaterOrEqual(minimum, value);

    /// <summary>The value is below the maximum.</summary>
    public static void Below(int maximum, int value) => Assert.Less(maximum, value);

    public static void InRange(int minimum, int maximum, int value) => Assert.Between(minimum, maximum, value);

    public static class Instance
    {
        public static void NotNull(object value) => Assert.NotNull(value);

        public static void NotNull(object value, string explanation) => Assert.NotNull(value, explanation);

        public static void NotNullOrEmpty(string value) => Assert.NotEmpty(value);

        public static void AreEqual(int expected, int actual) => Assert.AreEqual(expected, actual);
    }

    public static class Check
    {
        public static void NotNullOrEmpty(string value) => Assert.NotEmpty(value);

        public static void InRange(int minimum, int maximum, int value) => Assert.Between(minimum, maximum, value);
    }
}
