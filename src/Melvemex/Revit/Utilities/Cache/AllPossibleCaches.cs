/*
 * Bundles the caches needed for one Revit document's data and creates each one the first time its
 * property is read, then reuses it for the life of this instance. The symbol, protection and
 * attribute-position caches all get the flag chosen at construction. The project-dependent table
 * cache gets the folder-system data instead.
 */
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using ProductDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProductCodeCache;
using ProtectionDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProtectionSymbolCache;

namespace Melvemex.Revit.Utilities.Cache
{
    public class AllPossibleCaches
    {
        private readonly Melvemex.MiriNor.EL.Revit.BL.Shared.FillDalvadorProjectIndependentCachesFromSessionCache
            _fillDalvadorProjectIndependentCachesFromSessionCache;

        private SymbolDefinitionCache _symbolDefinitionCache;
        private ProtectionDefinitionCache _protectionDefinitionCache;
        private AttributePositionsCache _attributePositionsCache;
        private DalvadorProjectDependendDatabaseTablesCache _dalvadorProjectDependendDatabaseTablesCache;

        /// <summary>
        /// Sets the flag to No, so every flagged cache created here is built with No; for
        /// SymbolDefinitionCache that means it loads its own symbols instead of copying the
        /// session's.
        /// </summary>
        public AllPossibleCaches(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            _fillDalvadorProjectIndependentCachesFromSessionCache =
                Melvemex.MiriNor.EL.Revit.BL.Shared.FillDalvadorProjectIndependentCachesFromSessionCache.No;
            FolderSystemDataByRevitDocument = folderSystemDataByRevitDocument;
        }

        public AllPossibleCaches(
            Melvemex.MiriNor.EL.Revit.BL.Shared.FillDalvadorProjectIndependentCachesFromSessionCache
                fillDalvadorProjectIndependentCachesFromSessionCache,
            FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            // Passing Yes makes a SymbolDefinitionCache created here copy its dictionary from
            // SessionCache.Instance on its first lookup, instead of querying again.
            _fillDalvadorProjectIndependentCachesFromSessionCache =
                fillDalvadorProjectIndependentCachesFromSessionCache;
            FolderSystemDataByRevitDocument = folderSystemDataByRevitDocument;
        }

        public FolderSystemDataByRevitDocument FolderSystemDataByRevitDocument { get; }

        public SymbolDefinitionCache SymbolDefinitionCache =>
            _symbolDefinitionCache ??
            (_symbolDefinitionCache = new SymbolDefinitionCache(_fillDalvadorProjectIndependentCachesFromSessionCache));

        public ProtectionDefinitionCache ProtectionDefinitionCache =>
            _protectionDefinitionCache ??
            (_protectionDefinitionCache =
                new ProtectionDefinitionCache(_fillDalvadorProjectIndependentCachesFromSessionCache));

        public AttributePositionsCache AttributePositionsCache =>
            _attributePositionsCache ??
            (_attributePositionsCache =
                new AttributePositionsCache(_fillDalvadorProjectIndependentCachesFromSessionCache));

        /// <summary>
        /// Creates a new table cache for each AllPossibleCaches, separate from the one SessionCache
        /// keeps for the same project ID. After its light-fixture cache loads, it still writes a
        /// copy of its data into that session entry.
        /// </summary>
        public DalvadorProjectDependendDatabaseTablesCache DalvadorProjectDependendDatabaseTablesCaches =>
            _dalvadorProjectDependendDatabaseTablesCache ??
            (_dalvadorProjectDependendDatabaseTablesCache =
                new DalvadorProjectDependendDatabaseTablesCache(FolderSystemDataByRevitDocument));
    }
}
