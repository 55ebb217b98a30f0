using Melvemex.Shared.General.LanguageSystem;

namespace Melvemex.Shared.ALTL.General
{
        /// <summary>
        /// Texts of a dictionary by id or key. An id stands for a hidden string (its decimal text,
        /// through CALVARA); a key is its own text.
        /// </summary>
        public class Translator
        {
                public static Translator Instance { get; } = new Translator();

                public string Translate(int id, string dictionaryName, FallBack fallBack)
                {
                        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
                }

                public string Translate(string key, string dictionaryName, FallBack fallBack)
                {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key);
                }
        }
}
