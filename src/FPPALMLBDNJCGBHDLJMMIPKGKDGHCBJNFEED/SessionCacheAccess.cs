using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The session cache: hands on to SessionCache.Instance.
    /// </summary>
    public class SessionCacheAccess
    {
        public static SessionCacheAccess Instance { get; } = new SessionCacheAccess();

        public SymbolDefinitionCache SymbolDefinitionCache => SessionCache.Instance.SymbolDefinitionCache;

        public ProtectionSymbolCache ProtectionDefinitionCache => SessionCache.Instance.ProtectionDefinitionCache;

        public AttributePositionsCache AttributePositionsCache => SessionCache.Instance.AttributePositionsCache;

        public DalvadorProjectDependendDatabaseTablesCache GetDalvadorProjectDependendDatabaseTablesCache(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            return SessionCache.Instance.GetDalvadorProjectDependendDatabaseTablesCache(folderSystemDataByRevitDocument);
        }
    }
}
