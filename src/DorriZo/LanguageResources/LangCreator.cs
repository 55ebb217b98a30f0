namespace DorriZo.LanguageResources
{
    /// <summary>
    /// Creates the language dictionary manager. No language dictionary ships with the add-in, so
    /// the manager starts empty and GetVal gives empty texts.
    /// </summary>
    public class LangCreator : ALangDictionaryManager
    {
        public static ALangDictionaryManager CreateInstance()
        {
            return new LangCreator();
        }
    }
}
