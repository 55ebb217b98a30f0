using System.Diagnostics;

/// <summary>
/// Checks that only report in a debug build; the release checks beside them raise the error.
/// </summary>
public static class DebugCheck
{
    [Conditional("DEBUG")]
    public static void Verify(bool condition)
    {
        Debug.Assert(condition);
    }

    [Conditional("DEBUG")]
    public static void Assigned(object value)
    {
        Debug.Assert(value != null);
    }

    [Conditional("DEBUG")]
    public static void True(bool condition)
    {
        Debug.Assert(condition);
    }
}
