namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Hidden-string lookup: the id stands for its text.
    /// </summary>
    public static class StringResources
    {
        public static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
