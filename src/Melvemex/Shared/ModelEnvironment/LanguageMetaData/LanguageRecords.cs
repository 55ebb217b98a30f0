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
            TextEntry entry = LanguageTextManager.Instance.GetEntry(key);
            return entry == null ? null : new LanguageRecordEntry(entry);
        }
    }

    /// <summary>
    /// The language record of a key: its text in a language, and its standard text (the entry's
    /// first).
    /// </summary>
    public class LanguageRecordEntry
    {
        private readonly TextEntry entry;

        internal LanguageRecordEntry(TextEntry entry)
        {
            this.entry = entry;
        }

        public string GetText(Language language)
        {
            return entry.GetText(language.Culture, false);
        }

        public string GetStandardText()
        {
            return entry.GetText(null, true);
        }
    }
}
