namespace EncodedStrings
{
    /// <summary>
    /// Hidden-string lookup: the id stands for its text.
    /// </summary>
    public static class StringTable
    {
        public static string Decode(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
