namespace Melvemex.FunctionLibrary.Localization.Core
{
    /// <summary>
    /// Texts by id or key in a given language.
    /// </summary>
    public interface ITranslationManager
    {
        string Get(int id, string language);

        string Get(string key, string language);
    }

    /// <summary>
    /// Hidden-string lookup for every language: an id stands for its decimal text, a key for
    /// itself.
    /// </summary>
    public class TranslationManager : ITranslationManager
    {
        public static string LanguageCurrent { get; set; }

        public static string Translate(string language, int id)
        {
            return new TranslationManager().Get(id, language);
        }

        public string Get(int id, string language)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }

        public string Get(string key, string language)
        {
            return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
        }
    }
}
