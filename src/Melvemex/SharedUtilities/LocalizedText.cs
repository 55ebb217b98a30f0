namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Localized-text lookup: the id stands for its text.
    /// </summary>
    public static class LocalizedText
    {
        public static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
