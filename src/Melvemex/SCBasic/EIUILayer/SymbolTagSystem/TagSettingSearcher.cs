/*
 * Maps a symbol property name to a SymbolTagSettingNames record that carries the names of that
 * property's visible and height settings. On the first lookup, each instance builds a fixed table
 * keyed by ordinal name. It then adjusts the table for the symbol ID given to the constructor,
 * using that symbol's component types. Under UK localization it also merges in an extra list. Get
 * tries an exact match, then a prefix match against the table, and finally builds setting names
 * from fixed strings wrapped around the property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.EL.BusinessLibrary.InstallationCW;
using Melvemex.EL.InterfaceLayer;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.MiriNor.General.DomainLayer.AttributeSystem;
using Melvemex.Shared.MiriNor.TransferLayer.SymbolSystem;
using Melvemex.General.Information.BL;
using Melvemex.Shared.MiriNor.BusinessLayer.SymbolSystem;
using Melvemex.Shared.General.BusinessLayer;
using Melvemex.Shared.MiriNor.BusinessLayer.SymbolSystem.ClassSettings;

namespace Melvemex.SCBasic.EIUILayer.SymbolTagSystem
{
    public class TagSettingSearcher
    {
        /// <summary>
        /// Set only by the constructor; GetSymbolComponents compares it and uses it to load the
        /// symbol, so it must be non-null before the table is first built.
        /// </summary>
        private readonly string _cSymbolID = null;
        /// <summary>
        /// Per-instance cache that stays null until DictionaryTagSettingNames is first read; after
        /// that, the same dictionary is returned on every call.
        /// </summary>
        private Dictionary<string, SymbolTagSettingNames> _DictionaryTagSettingNames;

        private Dictionary<string, SymbolTagSettingNames> DictionaryTagSettingNames
        {
            get {
                if (this._DictionaryTagSettingNames == null)
                {
                    // ToDictionary throws if two entries share a Name, so every first argument
                    // here must be unique; two entries may share the second and third arguments,
                    // as T181636 and T209316 do.
                    _DictionaryTagSettingNames = new List<SymbolTagSettingNames>()
				{
					new SymbolTagSettingNames(GlobalIdTable.T204466, GlobalIdTable.T207672, GlobalIdTable.T207760),
					new SymbolTagSettingNames(GlobalIdTable.T204430, GlobalIdTable.T207846, GlobalIdTable.T207932),
					new SymbolTagSettingNames(GlobalIdTable.T208016, GlobalIdTable.T208040, GlobalIdTable.T208134),
					new SymbolTagSettingNames(GlobalIdTable.T199972, GlobalIdTable.T208226, GlobalIdTable.T208320),
					new SymbolTagSettingNames(GlobalIdTable.T208412, GlobalIdTable.T208444, GlobalIdTable.T208538),
					new SymbolTagSettingNames(GlobalIdTable.T208630, GlobalIdTable.T208674, GlobalIdTable.T208770),
					new SymbolTagSettingNames(GlobalIdTable.T208864, GlobalIdTable.T208916, GlobalIdTable.T209020),
					new SymbolTagSettingNames(GlobalIdTable.T181636, GlobalIdTable.T209122, GlobalIdTable.T209220),
					new SymbolTagSettingNames(GlobalIdTable.T209316, GlobalIdTable.T209122, GlobalIdTable.T209220),
					new SymbolTagSettingNames(GlobalIdTable.T209334, GlobalIdTable.T209352, GlobalIdTable.T209452),
					new SymbolTagSettingNames(GlobalIdTable.T209550, GlobalIdTable.T209592, GlobalIdTable.T209686),
					new SymbolTagSettingNames(GlobalIdTable.T209778, GlobalIdTable.T209840, GlobalIdTable.T209940),
					new SymbolTagSettingNames(GlobalIdTable.T210044, GlobalIdTable.T210102, GlobalIdTable.T210212),
					new SymbolTagSettingNames(GlobalIdTable.T210320, GlobalIdTable.T210408, GlobalIdTable.T210534),
					new SymbolTagSettingNames(GlobalIdTable.T210658, GlobalIdTable.T210670, GlobalIdTable.T210746),
					new SymbolTagSettingNames(GlobalIdTable.T210820, GlobalIdTable.T210868, GlobalIdTable.T210960),
					new SymbolTagSettingNames(GlobalIdTable.T211050, GlobalIdTable.T211100, GlobalIdTable.T211194),
					new SymbolTagSettingNames(GlobalIdTable.T198826, GlobalIdTable.T211286, GlobalIdTable.T211360),
					new SymbolTagSettingNames(GlobalIdTable.T198840, GlobalIdTable.T211432, GlobalIdTable.T211510),
					new SymbolTagSettingNames(GlobalIdTable.T211586, GlobalIdTable.T211610, GlobalIdTable.T211694),
					new SymbolTagSettingNames(GlobalIdTable.T205060, GlobalIdTable.T211776, GlobalIdTable.T211858),
					new SymbolTagSettingNames(GlobalIdTable.T198390, GlobalIdTable.T211938, GlobalIdTable.T212016),
					new SymbolTagSettingNames(GlobalIdTable.T212092, GlobalIdTable.T212110, GlobalIdTable.T212188),
					new SymbolTagSettingNames(GlobalIdTable.T212264, GlobalIdTable.T212282, GlobalIdTable.T212360),
					new SymbolTagSettingNames(GlobalIdTable.T212436, GlobalIdTable.T212468, GlobalIdTable.T212560),
					new SymbolTagSettingNames(GlobalIdTable.T212650, GlobalIdTable.T212690, GlobalIdTable.T212790),
					new SymbolTagSettingNames(GlobalIdTable.T212888, GlobalIdTable.T212918, GlobalIdTable.T213008),
					new SymbolTagSettingNames(GlobalIdTable.T213096, GlobalIdTable.T213116, GlobalIdTable.T213196),
					new SymbolTagSettingNames(GlobalIdTable.T213274, GlobalIdTable.T213304, GlobalIdTable.T213394),
					new SymbolTagSettingNames(GlobalIdTable.T213482, GlobalIdTable.T213506, GlobalIdTable.T213590),
					new SymbolTagSettingNames(GlobalIdTable.T213672, GlobalIdTable.T213702, GlobalIdTable.T213792),
					new SymbolTagSettingNames(GlobalIdTable.T213880, GlobalIdTable.T213910, GlobalIdTable.T214000),
					new SymbolTagSettingNames(GlobalIdTable.T214088, GlobalIdTable.T214124, GlobalIdTable.T214200)
				}.ToDictionary(item => item.Name, StringComparer.Ordinal);

                    // Runs after the base table exists because it overwrites the T181636 entry and
                    // adds an entry with Add, which throws if that key is already present.
                    GetSymbolComponents(ref _DictionaryTagSettingNames);
                    // Under UK localization, localized entries are merged in after the
                    // symbol-specific changes.
                    if (ULVersionManager.Instance.Localization == ULVersionManager.ELocalization.UK)
                    {
                        foreach (KeyValuePair<string, SymbolTagSettingNames> localized in GetLocalizedList().ToDictionary(item => item.Name, StringComparer.Ordinal))
                        {
                            // Keys already in the table win, so a localized entry never replaces a
                            // base or symbol-specific one.
                            if (!this._DictionaryTagSettingNames.ContainsKey(localized.Key))
                            {
                                this._DictionaryTagSettingNames.Add(localized.Key, localized.Value);
                            }
                        }
                    }
                }

                return this._DictionaryTagSettingNames;
            }
        }

        /// <summary>
        /// Stores the symbol ID only; no lookup or table building happens until the first call to
        /// Get.
        /// </summary>
        public TagSettingSearcher(string cSymbolID)
        {
            TP.Instance.DebugLogStack(cSymbolID);
            _cSymbolID = cSymbolID;
        }

        /// <summary>
        /// Adjusts the passed table for the symbol's component types; the symbol whose ID equals
        /// T204914 keeps the base table unchanged.
        /// </summary>
        private void GetSymbolComponents(ref Dictionary<string, SymbolTagSettingNames> DictionaryTSN)
        {
            if (!this._cSymbolID.Equals(GlobalIdTable.T204914))
            {
                DTOELSymbol objSymboldto = new BLELSymbolManager().GetELSymbolByName(_cSymbolID);
                TP.Instance.DebugLogInterrupt(objSymboldto);
                // The symbol's class definition reference selects the class DTO, and the class DTO
                // yields the manager name (BLID) used by the next calls.
                GenericDTO objClassdto = CF_MH_SYM_Local.Instance.GetClassDtoById(objSymboldto.DTOClassDefinitionReference.Id);
                TP.Instance.DebugLogInterrupt(objClassdto);
                string BLID = CF_MH_General_local.GetManagerName(objClassdto);
                TP.Instance.DebugLogStack(BLID);
                // The manager for BLID is initialized with this symbol before GetComponents is
                // queried under the same BLID.
                CF_MH_General_local.InitializeManager(CF_MH_SYM_Local.Instance.GetManager(BLID), this._cSymbolID);
                List<EComponentTypes> _ComponentTypes = new List<EComponentTypes>();
                // GetComponents fills the empty list passed in; the checks below read only that
                // list.
                PInvoke_ELBLSymbols.GetComponents(BLID, _ComponentTypes);
                if (_ComponentTypes.Contains(EComponentTypes.SocketUtl))
                {
                    // Only symbols that have a SocketUtl component get the T214274 entry.
                    DictionaryTSN.Add(GlobalIdTable.T214274, new SymbolTagSettingNames(GlobalIdTable.T214274, GlobalIdTable.T214288, GlobalIdTable.T214382));
                }
                bool isSocket = _ComponentTypes.Contains(EComponentTypes.Socket);
                bool isSocketAt = _ComponentTypes.Contains(EComponentTypes.SocketAt);
                // If the symbol has neither Socket nor SocketAt, the indexer replaces the T181636
                // entry's settings with T214474/T214550; otherwise the base entry stays.
                if ((!isSocket && !isSocketAt) )
                {
                    DictionaryTSN[GlobalIdTable.T181636] = new SymbolTagSettingNames(GlobalIdTable.T181636, GlobalIdTable.T214474, GlobalIdTable.T214550);
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call; only the UK merge in DictionaryTagSettingNames reads
        /// it.
        /// </summary>
        private List<SymbolTagSettingNames> GetLocalizedList()
        {
            return new List<SymbolTagSettingNames>()
					{
						new SymbolTagSettingNames(GlobalIdTable.T214624, GlobalIdTable.T214638, GlobalIdTable.T214726),
						new SymbolTagSettingNames(GlobalIdTable.T214812, GlobalIdTable.T214838, GlobalIdTable.T214938),
						new SymbolTagSettingNames(GlobalIdTable.T215036, GlobalIdTable.T215070, GlobalIdTable.T215174),
						new SymbolTagSettingNames(GlobalIdTable.T215278, GlobalIdTable.T215298, GlobalIdTable.T215392),
						new SymbolTagSettingNames(GlobalIdTable.T215484, GlobalIdTable.T215496, GlobalIdTable.T215582),
						new SymbolTagSettingNames(GlobalIdTable.T203544, GlobalIdTable.T215666, GlobalIdTable.T215752),
						new SymbolTagSettingNames(GlobalIdTable.T215836, GlobalIdTable.T215848, GlobalIdTable.T215934),
						new SymbolTagSettingNames(GlobalIdTable.T216018, GlobalIdTable.T216058, GlobalIdTable.T216162)
					};
        }

        /// <summary>
        /// Reads the backing field directly, so it relies on Get having built the table through the
        /// property first.
        /// </summary>
        private SymbolTagSettingNames GetSymTagSetNamInSepSer(string propertyName)
        {
            foreach (KeyValuePair<string, SymbolTagSettingNames> kvp in this._DictionaryTagSettingNames)
            {
                // The key must be a strict prefix: with key "K", "K2" matches but "K" itself does
                // not, because exact names are already handled in Get. The == comparison is
                // ordinal. If several keys are prefixes, the first one met in the dictionary's
                // enumeration wins.
                if (propertyName.Length > kvp.Key.Length &&
                    propertyName.Substring(0, kvp.Key.Length) == kvp.Key)
                {
                    // Keeps the caller's full property name but reuses the matched entry's visible
                    // and height setting names, so "K2" gets K's settings.
                    return new SymbolTagSettingNames(propertyName, kvp.Value.VisibleSetting, kvp.Value.HeightSetting);
                }

            }

            // No key matched, so both setting names are built by concatenating fixed strings
            // around the property name. Unknown names therefore still get a result instead of
            // null.
            return new SymbolTagSettingNames(propertyName,
                GlobalIdTable.T216266 + propertyName + GlobalIdTable.T216310,
                GlobalIdTable.T216334 + propertyName + GlobalIdTable.T216310);
        }

        /// <summary>
        /// Resolves a name in three steps: exact ordinal lookup, then prefix match, then generated
        /// names. It never returns null, and reading the property here builds the table on the
        /// first call.
        /// </summary>
        public SymbolTagSettingNames Get(string propertyName)
        {
            SymbolTagSettingNames tagSettingNames = null;
            if (!DictionaryTagSettingNames.TryGetValue(propertyName, out tagSettingNames))
            {
                tagSettingNames = this.GetSymTagSetNamInSepSer(propertyName);
            }

            return tagSettingNames;
        }

    }
}
