namespace Validation
{
    /// <summary>
    /// Guards under another name: hand on to Assertions.Assert.
    /// </summary>
    public static class Validator
    {
        public static void NotNull(object value, string explanation) => Assertions.Assert.NotNull(value, explanation);

        public static void True(bool value) => Assertions.Assert.True(value);

        /// <summary>
        /// A language code must name a culture.
        /// </summary>
        public static void CheckLanguage(string language) => Assertions.Assert.NotNull(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.LanguageCodes.ToCulture(language), language);
    }
}
