/*
 * Holds one process-wide instance, created on the first read of Instance. It owns the
 * project-independent symbol, protection and attribute-position caches and a list of
 * project-dependent table caches. Each member is created on first access and then kept for the
 * life of the instance. Table caches are matched by project ID, so documents with the same project
 * ID share one entry. SymbolDefinitionCache and LightFixtureDefinitionCache reach back here to
 * copy from or refresh this data.
 */
using System.Collections.Generic;
using System.Linq;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using ProductDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProductCodeCache;
using ProtectionDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProtectionSymbolCache;

namespace Melvemex.Revit.Utilities.Cache
{
    //Hier liegen die Dinge, die im Prinzip sehr oft Verwendung finden Beispielsweise werden die PowerDefinitions in nahezu allen
    //Algorithmen verwendet.


    //Da jedoch die Datenbanke mit den PowerDefinitions von den Projekten abhängig können wir es auf diese Weise lagern.
    public class SessionCache
    {
        /// <summary>
        /// Set only through Instance; the private constructor leaves no other way to create a
        /// SessionCache.
        /// </summary>
        private static SessionCache _instance;
        private SymbolDefinitionCache _symbolDefinitionCache;
        private ProtectionDefinitionCache _protectionDefinitionCache;
        private AttributePositionsCache _attributePositionsCache;
        private List<DalvadorProjectDependendDatabaseTablesCache> _lstDalvadorProjectDependentDatabaseTablesCaches;

        public static SessionCache Instance
        {
            get { return _instance ?? (_instance = new SessionCache()); }
        }


        public SymbolDefinitionCache SymbolDefinitionCache
        {
            // Uses the parameterless constructor, so the flag is No and this instance queries the
            // symbol manager itself rather than copying from itself.
            get { return _symbolDefinitionCache ?? (_symbolDefinitionCache = new SymbolDefinitionCache()); }
        }

        public ProtectionDefinitionCache ProtectionDefinitionCache
        {
            get { return _protectionDefinitionCache ?? (_protectionDefinitionCache = new ProtectionDefinitionCache()); }
        }

        public AttributePositionsCache AttributePositionsCache
        {
            get { return _attributePositionsCache ?? (_attributePositionsCache = new AttributePositionsCache()); }
        }

        private List<DalvadorProjectDependendDatabaseTablesCache> LstDalvadorProjectDependentDatabaseTablesCaches =>
            _lstDalvadorProjectDependentDatabaseTablesCaches ??
            (_lstDalvadorProjectDependentDatabaseTablesCaches =
                new List<DalvadorProjectDependendDatabaseTablesCache>());

        private SessionCache()
        {
        }

        public DalvadorProjectDependendDatabaseTablesCache GetDalvadorProjectDependendDatabaseTablesCache(
            FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            // Linear search by ProjectId only. The folder data of the first document seen for a
            // project stays in that entry, even when a later document with the same ID asks.
            var cache =
                LstDalvadorProjectDependentDatabaseTablesCaches.FirstOrDefault(item =>
                    item.FolderSystemDataByRevitDocument.ProjectId == folderSystemDataByRevitDocument.ProjectId);

            if (cache == null)
            {
                // On a miss a new entry is added and kept; nothing here ever removes entries from
                // the list.
                cache = new DalvadorProjectDependendDatabaseTablesCache(folderSystemDataByRevitDocument);

                LstDalvadorProjectDependentDatabaseTablesCaches.Add(cache);
            }

            return cache;
        }
    }
}
