/*
 * Builds a fixed text lookup table. Each new instance first makes sure module setup has run, then
 * fills the inherited Entries collection with 108 key/value pairs. Both the key and the value of
 * every pair are fetched at run time from the shared StringTable singleton by numeric id, so no
 * literal text appears in the code. Nothing else in the class adds or changes entries, so how
 * lookups work is left to KeyValueDictionaryBase.
 */
namespace TransactionUtilsSystem
{
    /// <summary>
    /// Adds no members of its own besides the constructor. The Entries collection it fills belongs
    /// to the base class, so the base class decides how lookups, repeated keys and missing keys are
    /// handled.
    /// </summary>
    public class TransactionTextDictionary : KeyValueDictionaryBase
    {
        /// <summary>
        /// The pairs are added per instance, not held in static state. Every new instance therefore
        /// repeats 216 StringTable.Get calls (one for each key and one for each value) and fills
        /// its own Entries.
        /// </summary>
        public TransactionTextDictionary()
        {
            // This call must stay ahead of every Entries.Add below. Moving any Add above it would
            // read from StringTable before EnsureInitialized has run for this construction.
            ModuleInitializer.Instance.EnsureInitialized();
            // Each call passes the key id first and the value id second. Here the text at id
            // 181956 becomes the key and the text at id 190808 its value. To add an entry, add one
            // more line in this same form, using ids that StringTable can supply.
            this.Entries.Add(StringTable.Instance.Get(181956), StringTable.Instance.Get(190808));
            this.Entries.Add(StringTable.Instance.Get(181992), StringTable.Instance.Get(190850));
            this.Entries.Add(StringTable.Instance.Get(182012), StringTable.Instance.Get(190876));
            // Both arguments use id 182062, so the key and its value are read from the same table
            // slot and the entry maps that text to itself. The entries for 182110 and 182186 just
            // below follow the same pattern.
            this.Entries.Add(StringTable.Instance.Get(182062), StringTable.Instance.Get(182062));
            this.Entries.Add(StringTable.Instance.Get(182110), StringTable.Instance.Get(182110));
            this.Entries.Add(StringTable.Instance.Get(182140), StringTable.Instance.Get(190932));
            this.Entries.Add(StringTable.Instance.Get(182186), StringTable.Instance.Get(182186));
            this.Entries.Add(StringTable.Instance.Get(182214), StringTable.Instance.Get(190958));
            this.Entries.Add(StringTable.Instance.Get(182320), StringTable.Instance.Get(191014));
            this.Entries.Add(StringTable.Instance.Get(182402), StringTable.Instance.Get(191058));
            // Key ids are not taken only from the lower run of numbers. This key, 191112, and
            // several later ones such as 191230 and 191502 come from the same numeric stretch as
            // the value ids. Editing must keep each key id paired with its own value id rather
            // than following any numeric pattern.
            this.Entries.Add(StringTable.Instance.Get(191112), StringTable.Instance.Get(191146));
            this.Entries.Add(StringTable.Instance.Get(182504), StringTable.Instance.Get(191186));
            this.Entries.Add(StringTable.Instance.Get(191230), StringTable.Instance.Get(191272));
            this.Entries.Add(StringTable.Instance.Get(182586), StringTable.Instance.Get(191320));
            this.Entries.Add(StringTable.Instance.Get(182688), StringTable.Instance.Get(191374));
            this.Entries.Add(StringTable.Instance.Get(182794), StringTable.Instance.Get(191430));
            this.Entries.Add(StringTable.Instance.Get(182876), StringTable.Instance.Get(191474));
            this.Entries.Add(StringTable.Instance.Get(191502), StringTable.Instance.Get(191544));
            this.Entries.Add(StringTable.Instance.Get(191592), StringTable.Instance.Get(191646));
            this.Entries.Add(StringTable.Instance.Get(182926), StringTable.Instance.Get(191706));
            this.Entries.Add(StringTable.Instance.Get(191754), StringTable.Instance.Get(191808));
            this.Entries.Add(StringTable.Instance.Get(191868), StringTable.Instance.Get(191906));
            this.Entries.Add(StringTable.Instance.Get(191950), StringTable.Instance.Get(192004));
            this.Entries.Add(StringTable.Instance.Get(192064), StringTable.Instance.Get(192118));
            this.Entries.Add(StringTable.Instance.Get(183008), StringTable.Instance.Get(192178));
            this.Entries.Add(StringTable.Instance.Get(183086), StringTable.Instance.Get(192220));
            this.Entries.Add(StringTable.Instance.Get(183194), StringTable.Instance.Get(192276));
            this.Entries.Add(StringTable.Instance.Get(183316), StringTable.Instance.Get(192336));
            this.Entries.Add(StringTable.Instance.Get(183362), StringTable.Instance.Get(192362));
            this.Entries.Add(StringTable.Instance.Get(192408), StringTable.Instance.Get(192438));
            this.Entries.Add(StringTable.Instance.Get(192474), StringTable.Instance.Get(192524));
            this.Entries.Add(StringTable.Instance.Get(183448), StringTable.Instance.Get(192580));
            this.Entries.Add(StringTable.Instance.Get(183530), StringTable.Instance.Get(192624));
            this.Entries.Add(StringTable.Instance.Get(183928), StringTable.Instance.Get(192682));
            this.Entries.Add(StringTable.Instance.Get(184034), StringTable.Instance.Get(192738));
            this.Entries.Add(StringTable.Instance.Get(184184), StringTable.Instance.Get(192816));
            this.Entries.Add(StringTable.Instance.Get(184330), StringTable.Instance.Get(192892));
            this.Entries.Add(StringTable.Instance.Get(184404), StringTable.Instance.Get(192932));
            this.Entries.Add(StringTable.Instance.Get(184456), StringTable.Instance.Get(192990));
            this.Entries.Add(StringTable.Instance.Get(184608), StringTable.Instance.Get(193084));
            this.Entries.Add(StringTable.Instance.Get(184858), StringTable.Instance.Get(193162));
            // The key ids drop here, from 184858 on the line above to 184740, so the lines are not
            // sorted by key id. There is no ordering rule to keep when inserting a new pair.
            this.Entries.Add(StringTable.Instance.Get(184740), StringTable.Instance.Get(193232));
            this.Entries.Add(StringTable.Instance.Get(193306), StringTable.Instance.Get(193332));
            this.Entries.Add(StringTable.Instance.Get(193364), StringTable.Instance.Get(193404));
            this.Entries.Add(StringTable.Instance.Get(193450), StringTable.Instance.Get(193492));
            this.Entries.Add(StringTable.Instance.Get(193540), StringTable.Instance.Get(193576));
            this.Entries.Add(StringTable.Instance.Get(193618), StringTable.Instance.Get(193664));
            this.Entries.Add(StringTable.Instance.Get(184974), StringTable.Instance.Get(193716));
            this.Entries.Add(StringTable.Instance.Get(185028), StringTable.Instance.Get(193746));
            this.Entries.Add(StringTable.Instance.Get(185126), StringTable.Instance.Get(193798));
            this.Entries.Add(StringTable.Instance.Get(185204), StringTable.Instance.Get(193840));
            this.Entries.Add(StringTable.Instance.Get(185262), StringTable.Instance.Get(193872));
            this.Entries.Add(StringTable.Instance.Get(185348), StringTable.Instance.Get(193918));
            this.Entries.Add(StringTable.Instance.Get(185406), StringTable.Instance.Get(193950));
            this.Entries.Add(StringTable.Instance.Get(185492), StringTable.Instance.Get(193996));
            this.Entries.Add(StringTable.Instance.Get(185550), StringTable.Instance.Get(194028));
            this.Entries.Add(StringTable.Instance.Get(185636), StringTable.Instance.Get(194074));
            this.Entries.Add(StringTable.Instance.Get(185694), StringTable.Instance.Get(194106));
            this.Entries.Add(StringTable.Instance.Get(185780), StringTable.Instance.Get(194152));
            this.Entries.Add(StringTable.Instance.Get(185838), StringTable.Instance.Get(194184));
            this.Entries.Add(StringTable.Instance.Get(185924), StringTable.Instance.Get(194230));
            this.Entries.Add(StringTable.Instance.Get(185982), StringTable.Instance.Get(194262));
            // This begins a run of eight entries, through id 194626, that each reuse one id for
            // both key and value, so each of these texts maps to itself. Changing only one
            // argument on such a line would turn it into an ordinary pair with a different value.
            this.Entries.Add(StringTable.Instance.Get(194308), StringTable.Instance.Get(194308));
            this.Entries.Add(StringTable.Instance.Get(194342), StringTable.Instance.Get(194342));
            this.Entries.Add(StringTable.Instance.Get(194378), StringTable.Instance.Get(194378));
            this.Entries.Add(StringTable.Instance.Get(194414), StringTable.Instance.Get(194414));
            this.Entries.Add(StringTable.Instance.Get(194460), StringTable.Instance.Get(194460));
            this.Entries.Add(StringTable.Instance.Get(194508), StringTable.Instance.Get(194508));
            this.Entries.Add(StringTable.Instance.Get(194568), StringTable.Instance.Get(194568));
            this.Entries.Add(StringTable.Instance.Get(194626), StringTable.Instance.Get(194626));
            // After the self-mapped run, each entry again has its own key id and a separate value
            // id, in the same key-then-value order as the first line.
            this.Entries.Add(StringTable.Instance.Get(186436), StringTable.Instance.Get(194676));
            this.Entries.Add(StringTable.Instance.Get(186490), StringTable.Instance.Get(194706));
            this.Entries.Add(StringTable.Instance.Get(186548), StringTable.Instance.Get(194738));
            this.Entries.Add(StringTable.Instance.Get(186634), StringTable.Instance.Get(194784));
            this.Entries.Add(StringTable.Instance.Get(186692), StringTable.Instance.Get(194816));
            this.Entries.Add(StringTable.Instance.Get(194862), StringTable.Instance.Get(194888));
            this.Entries.Add(StringTable.Instance.Get(186778), StringTable.Instance.Get(194920));
            this.Entries.Add(StringTable.Instance.Get(186840), StringTable.Instance.Get(194954));
            this.Entries.Add(StringTable.Instance.Get(186954), StringTable.Instance.Get(195014));
            this.Entries.Add(StringTable.Instance.Get(187012), StringTable.Instance.Get(195046));
            this.Entries.Add(StringTable.Instance.Get(187070), StringTable.Instance.Get(195078));
            this.Entries.Add(StringTable.Instance.Get(187132), StringTable.Instance.Get(195112));
            this.Entries.Add(StringTable.Instance.Get(187194), StringTable.Instance.Get(195146));
            this.Entries.Add(StringTable.Instance.Get(187276), StringTable.Instance.Get(195190));
            this.Entries.Add(StringTable.Instance.Get(187338), StringTable.Instance.Get(195224));
            this.Entries.Add(StringTable.Instance.Get(187444), StringTable.Instance.Get(195280));
            this.Entries.Add(StringTable.Instance.Get(187550), StringTable.Instance.Get(195336));
            this.Entries.Add(StringTable.Instance.Get(187656), StringTable.Instance.Get(195392));
            this.Entries.Add(StringTable.Instance.Get(187754), StringTable.Instance.Get(195444));
            this.Entries.Add(StringTable.Instance.Get(187832), StringTable.Instance.Get(195486));
            this.Entries.Add(StringTable.Instance.Get(187922), StringTable.Instance.Get(195534));
            this.Entries.Add(StringTable.Instance.Get(188000), StringTable.Instance.Get(195576));
            this.Entries.Add(StringTable.Instance.Get(188114), StringTable.Instance.Get(195636));
            this.Entries.Add(StringTable.Instance.Get(188236), StringTable.Instance.Get(195700));
            this.Entries.Add(StringTable.Instance.Get(188342), StringTable.Instance.Get(195756));
            this.Entries.Add(StringTable.Instance.Get(188516), StringTable.Instance.Get(195846));
            // Entries continue one per line. A single wrong id here silently swaps which text is
            // returned, because only the two numbers tie a key to its value.
            this.Entries.Add(StringTable.Instance.Get(189050), StringTable.Instance.Get(195926));
            this.Entries.Add(StringTable.Instance.Get(189144), StringTable.Instance.Get(195976));
            this.Entries.Add(StringTable.Instance.Get(189266), StringTable.Instance.Get(196040));
            this.Entries.Add(StringTable.Instance.Get(189448), StringTable.Instance.Get(196134));
            this.Entries.Add(StringTable.Instance.Get(189562), StringTable.Instance.Get(196194));
            this.Entries.Add(StringTable.Instance.Get(189656), StringTable.Instance.Get(196244));
            this.Entries.Add(StringTable.Instance.Get(189818), StringTable.Instance.Get(196328));
            // This pair and the next both take their key id and value id from the upper numeric
            // stretch, like the earlier ones at 191112 and 193306.
            this.Entries.Add(StringTable.Instance.Get(196422), StringTable.Instance.Get(196458));
            this.Entries.Add(StringTable.Instance.Get(196500), StringTable.Instance.Get(196568));
            // The last three entries, for ids 196642, 196678 and 196736, again reuse a single id
            // for both key and value, like the earlier self-mapped run.
            this.Entries.Add(StringTable.Instance.Get(196642), StringTable.Instance.Get(196642));
            this.Entries.Add(StringTable.Instance.Get(196678), StringTable.Instance.Get(196678));
            // This is the 108th Add call. The constructor ends right after it with no further
            // setup, so the instance is ready once this call returns.
            this.Entries.Add(StringTable.Instance.Get(196736), StringTable.Instance.Get(196736));
        }
    }
}
