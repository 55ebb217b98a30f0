using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;

namespace Melvemex.Shared.ModelEnvironment.LanguageMetaData
{
    /// <summary>
    /// The language records of keys: their entries in the language files
    /// (CLOMFJ….LanguageTextManager).
    /// </summary>
    public class BKDFJCJFFGGONFIIIIHGKBLFNPEMACIMKMAJ
    {
        public static BKDFJCJFFGGONFIIIIHGKBLFNPEMACIMKMAJ Instance { get; } = new BKDFJCJFFGGONFIIIIHGKBLFNPEMACIMKMAJ();

        /// <summary>
        /// The record of a key, or null.
        /// </summary>
        public HJODPDFOJEBEMBLKFDILPJDAJGPOANEGKKPO MAGBFPDDEGFPLLGIOHCDNAGEGKJCBCKOKDLE(string key)
        {
            MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry = LanguageTextManager.Instance.GetEntry(key);
            return entry == null ? null : new HJODPDFOJEBEMBLKFDILPJDAJGPOANEGKKPO(entry);
        }
    }

    /// <summary>
    /// The language record of a key: its text in a language, and its standard text (the entry's
    /// first).
    /// </summary>
    public class HJODPDFOJEBEMBLKFDILPJDAJGPOANEGKKPO
    {
        private readonly MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry;

        internal HJODPDFOJEBEMBLKFDILPJDAJGPOANEGKKPO(MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry)
        {
            this.entry = entry;
        }

        public string PENPIEBMDFMPHNCKLDEILDJIHOKAMLIKCBHN(Language language)
        {
            return entry.PDLOINBBDOOAJGBPMHNADGDGDBJPAFHJLELC(language.Culture, false);
        }

        public string BGGECPGHBGALFJLKLGMBPPDKLKCKBEDBFMOH()
        {
            return entry.PDLOINBBDOOAJGBPMHNADGDGDBJPAFHJLELC(null, true);
        }
    }
}
