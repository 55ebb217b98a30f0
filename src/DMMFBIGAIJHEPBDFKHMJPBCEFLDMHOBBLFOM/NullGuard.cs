namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class NullGuard
    {
        public static void NotNull(object value, string name) => Assertions.Assert.NotNull(value, name);
    }
}
