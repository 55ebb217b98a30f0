namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class BJGKAOCDLFHFNKNLCMMOLDLAAEFKLEFBDBIN
    {
        public static void FABFBPADJKFLNLOLBLIDDBHIGNKLIHEHFIBE(object value, string name) => Assertions.Assert.NotNull(value, name);
    }
}
