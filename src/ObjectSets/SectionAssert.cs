namespace ObjectSets
{
    /// <summary>
    /// Checks on object-set section indexes.
    /// </summary>
    public static class SectionAssert
    {
        /// <summary>
        /// A section index counts from zero.
        /// </summary>
        public static void ValidIndex(int sectionIndex)
        {
            Assertions.Assert.GreaterOrEqual(0, sectionIndex);
        }
    }
}
