using System;

/// <summary>
/// Type guard under another name: hands on to Assertions.Assert.IsOfType.
/// </summary>
public static class TypeCheck
{
    public static void ensureOfType(Type expectedType, object value) => Assertions.Assert.IsOfType(expectedType, value);
}
