using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using ProductDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProductCodeCache;
using ProtectionDefinitionCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ProtectionSymbolCache;

namespace Melvemex.Revit.Utilities.Cache
{
    //Hier liegen die Dinge, die im Prinzip sehr oft Verwendung finden.
    //Beispielsweise werden die PowerDefinitions in nahezu allen Algorithmen verwendet.
    //Da die Datenbanke mit den PowerDefinitions von den Projekten abhängig können wir es auf diese Weise lagern.
    public class DalvadorProjectDependendDatabaseTablesCache
    {
        /// <summary>
        /// Set once in the constructor; all three child caches query the database with this
        /// document's ProjectId.
        /// </summary>
        private readonly FolderSystemDataByRevitDocument _folderSystemDataByRevitDocument;
        private ProductDefinitionCache _productDefinitionCache;
        private PowerDefinitionCache _powerDefinitionCache;
        private LightFixtureDefinitionCache _lightFixtureDefinitionCache;

        public FolderSystemDataByRevitDocument FolderSystemDataByRevitDocument => _folderSystemDataByRevitDocument;

        /// <summary>
        /// Each child cache is built only on first access, so a project's tables not used in a
        /// session are never loaded.
        /// </summary>
        public ProductDefinitionCache ProductDefinitionCache
        {
            get { return _productDefinitionCache ?? (_productDefinitionCache = new ProductDefinitionCache(_folderSystemDataByRevitDocument)); }
        }

        public PowerDefinitionCache PowerDefinitionCache
        {
            get { return _powerDefinitionCache ?? (_powerDefinitionCache = new PowerDefinitionCache(_folderSystemDataByRevitDocument)); }
        }

        public LightFixtureDefinitionCache LightFixtureDefinitionCache
        {
            get { return _lightFixtureDefinitionCache ?? (_lightFixtureDefinitionCache = new LightFixtureDefinitionCache(_folderSystemDataByRevitDocument)); }
        }

        public DalvadorProjectDependendDatabaseTablesCache(
            FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)

        {
            _folderSystemDataByRevitDocument = folderSystemDataByRevitDocument;
        }
    }
}
