using System;
using Assertions;

namespace GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP
{
    /// <summary>
    /// Checks that each hand on to Assertions.Assert, which throws an
    /// EStabiException when the check fails.
    /// </summary>
    public static class Require
    {
        /// <summary>NotNull.</summary>
        public static void NotNull(object reference) => Assert.NotNull(reference);

        /// <summary>NotNull with an explanation.</summary>
        public static void NotNull(object reference, string explanation) => Assert.NotNull(reference, explanation);

        /// <summary>NotEmpty.</summary>
        public static void NotEmpty(string value) => Assert.NotEmpty(value);

        /// <summary>NotEmpty for a list.</summary>
        public static void NotEmpty(System.Collections.IList list) => Assert.NotEmpty(list);

        public static void True(bool value) => Assert.True(value);

        public static void False(bool value) => Assert.False(value);

        /// <summary>Greater: the second value is above the first.</summary>
        public static void Greater(int first, int second) => Assert.Greater(first, second);

        /// <summary>GreaterOrEqual: the second value is at least the first.</summary>
        public static void GreaterOrEqual(int first, int second) => Assert.GreaterOrEqual(first, second);

        public static void Less(int maximum, int actual) => Assert.Less(maximum, actual);

        /// <summary>Between.</summary>
        public static void Between(int minimum, int maximum, int value) => Assert.Between(minimum, maximum, value);

        /// <summary>AreEqual.</summary>
        public static void AreEqual(int first, int second) => Assert.AreEqual(first, second);

        /// <summary>IsOfType.</summary>
        public static void IsOfType(Type expectedType, object value) => Assert.IsOfType(expectedType, value);
    }
}
