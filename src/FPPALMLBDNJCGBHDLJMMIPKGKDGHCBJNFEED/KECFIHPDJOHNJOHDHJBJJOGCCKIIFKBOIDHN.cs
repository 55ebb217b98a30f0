using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The session cache under its obfuscated name: hands on to SessionCache.Instance.
    /// </summary>
    public class KECFIHPDJOHNJOHDHJBJJOGCCKIIFKBOIDHN
    {
        public static KECFIHPDJOHNJOHDHJBJJOGCCKIIFKBOIDHN Instance { get; } = new KECFIHPDJOHNJOHDHJBJJOGCCKIIFKBOIDHN();

        public SymbolDefinitionCache SymbolDefinitionCache => SessionCache.Instance.SymbolDefinitionCache;

        public ProtectionSymbolCache ProtectionDefinitionCache => SessionCache.Instance.ProtectionDefinitionCache;

        public AttributePositionsCache AttributePositionsCache => SessionCache.Instance.AttributePositionsCache;

        public DalvadorProjectDependendDatabaseTablesCache NEEHNOCFGPJLJMMNONPMABLOIMMDMLAOGPAP(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            return SessionCache.Instance.GetDalvadorProjectDependendDatabaseTablesCache(folderSystemDataByRevitDocument);
        }
    }
}
