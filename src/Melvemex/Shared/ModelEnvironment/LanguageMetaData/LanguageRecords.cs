using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;

namespace Melvemex.Shared.ModelEnvironment.LanguageMetaData
{
    /// <summary>
    /// The language records of keys: their entries in the language files
    /// (CLOMFJ….LanguageTextManager).
    /// </summary>
    public class LanguageRecords
    {
        public static LanguageRecords Instance { get; } = new LanguageRecords();

        /// <summary>
        /// The record of a key, or null.
        /// </summary>
        public LanguageRecordEntry GetEntry(string key)
        {
            MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry = LanguageTextManager.Instance.GetEntry(key);
            return entry == null ? null : new LanguageRecordEntry(entry);
        }
    }

    /// <summary>
    /// The language record of a key: its text in a language, and its standard text (the entry's
    /// first).
    /// </summary>
    public class LanguageRecordEntry
    {
        private readonly MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry;

        internal LanguageRecordEntry(MFEMLBLPKOFMHEBJDNNGCHNDFCKAMKLBOECJ entry)
        {
            this.entry = entry;
        }

        public string GetText(Language language)
        {
            return entry.PDLOINBBDOOAJGBPMHNADGDGDBJPAFHJLELC(language.Culture, false);
        }

        public string GetStandardText()
        {
            return entry.PDLOINBBDOOAJGBPMHNADGDGDBJPAFHJLELC(null, true);
        }
    }
}
