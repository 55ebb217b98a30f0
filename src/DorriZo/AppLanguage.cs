namespace DorriZo
{
    /// <summary>
    /// Text lookup by key: the key stands for its text.
    /// </summary>
    public static class AppLanguage
    {
        public static string getLanguageString(string key)
        {
            return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
        }
    }
}
