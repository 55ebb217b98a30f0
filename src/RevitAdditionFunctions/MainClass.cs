using TranslationSystem;

namespace RevitAdditionFunctions
{
    /// <summary>
    /// The add-in functions' shared services: lal() is the language lookup, the translator.
    /// </summary>
    public static class MainClass
    {
        public static Translator lal() => Translator.Instance;
    }
}
