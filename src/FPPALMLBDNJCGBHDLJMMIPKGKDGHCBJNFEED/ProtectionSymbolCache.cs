/*
 * Holds protection symbols keyed by drawing name, ignoring case, and fills the map lazily on the
 * first lookup. The fill mode chosen at construction decides the source: either a copy of the
 * session-wide cache, which loads itself on demand, or a direct read from the manager that then
 * also seeds the session-wide cache. Reset empties this instance so the next lookup fills it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    ///     Mit dieser Klasse können die DTOProtectionSymbol nach Zeichnungsnamen
    ///     verwaltet werden. Damit kann effizient auf die DTOProtectionSymbol zugegriffen werden.
    /// </summary>
    public class ProtectionSymbolCache
    {
        /// <summary>
        /// Yes copies from the session-wide instance; any other value loads from the manager.
        /// </summary>
        private FillDalvadorProjectIndependentCachesFromSessionCache fillFromSessionCache;
        private Dictionary<string, DTOProtectionSymbol> protectionSymbols;

        /// <summary>
        ///     diese Dictionary enthält die DTOProtectionSymbol je Zeichnungsname
        /// </summary>
        private Dictionary<string, DTOProtectionSymbol> Dictionary
        {
            get
            {
                if (protectionSymbols == null)
                {
                    if (fillFromSessionCache == FillDalvadorProjectIndependentCachesFromSessionCache.Yes)
                    {
                        // Reading the session instance's Dictionary property makes it load first
                        // if it is still empty; this instance then gets its own copy.
                        protectionSymbols = new Dictionary<string, DTOProtectionSymbol>(SessionCacheAccess.Instance.ProtectionDefinitionCache.Dictionary, StringComparer.OrdinalIgnoreCase);
                    }
                    else
                    {
                        // alle Schutzsymbole holen
                        protectionSymbols = new Dictionary<string, DTOProtectionSymbol>(StringComparer.OrdinalIgnoreCase);

                        foreach (var curProtectionDefinition in new BLProtectionSymbolManager().GetAll().List.Cast<DTOProtectionSymbol>())
                        {
                            // Drawing names are compared ignoring case; for duplicates the first
                            // symbol read is kept.
                            if (!protectionSymbols.ContainsKey(curProtectionDefinition.DrawingName))
                            {
                                protectionSymbols.Add(curProtectionDefinition.DrawingName, curProtectionDefinition);
                            }
                        }

                        // Skipped when this is the session instance itself, which would otherwise
                        // overwrite its own field with a copy.
                        if (this != SessionCacheAccess.Instance.ProtectionDefinitionCache)
                        {
                            SessionCacheAccess.Instance.ProtectionDefinitionCache.protectionSymbols = new Dictionary<string, DTOProtectionSymbol>(protectionSymbols, StringComparer.OrdinalIgnoreCase);
                        }
                    }
                }

                return protectionSymbols;
            }
        }

        public ProtectionSymbolCache()
            : base()
        {
            // Without an argument the cache loads from the manager directly.
            fillFromSessionCache = FillDalvadorProjectIndependentCachesFromSessionCache.No;
        }

        public ProtectionSymbolCache(FillDalvadorProjectIndependentCachesFromSessionCache curFillDalvadorProjectIndependentCachesFromSessionCache)
            : base()
        {
            fillFromSessionCache = curFillDalvadorProjectIndependentCachesFromSessionCache;
        }

        /// <summary>
        ///     Löscht den Cache.
        /// </summary>
        public void Reset()
        {
            protectionSymbols = null;
        }

        public DTOProtectionSymbol GetProtectionSymbol(string drawingName)
        {
            DTOProtectionSymbol result = null;

            // A null or empty name returns null without loading the map.
            if (!string.IsNullOrEmpty(drawingName))
            {
                Dictionary.TryGetValue(drawingName, out result);
            }

            return result;
        }
    }
}
