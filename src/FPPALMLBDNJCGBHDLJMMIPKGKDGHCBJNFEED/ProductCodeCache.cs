using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    ///     Mit dieser Klasse können mehrere Produktcodes mit der gleichen SymbolID
    ///     verwaltet werden. Damit kann effizient auf die Produktcodes zugegriffen werden.
    /// </summary>
    public class ProductCodeCache
    {
        private FolderSystemDataByRevitDocument folderSystemData;
        private Dictionary<string, Dictionary<string, DTOProductCode>> productCodes;

        /// <summary>
        ///     die erste Dictionary ist die SymbolID, die zweite der Code
        /// </summary>
        private Dictionary<string, Dictionary<string, DTOProductCode>> MainDictionary
        {
            get
            {
                // Lazily built on first access. Both levels ignore case: SymbolId first, then
                // Code.
                if (productCodes == null)
                {
                    // This must be assigned before the loop, because
                    // GetElememtDictionaryBySymbolID reads MainDictionary again. A null field here
                    // would recurse without end.
                    productCodes = new Dictionary<string, Dictionary<string, DTOProductCode>>(StringComparer.OrdinalIgnoreCase);

                    // alle Produktcodes des Projekts holen
                    foreach (var item in new Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem.BLProductCodeManager().GetByFileId(folderSystemData.ProjectId).List.Cast<DTOProductCode>())
                    {
                        Dictionary<string, DTOProductCode> selectedDictionary = GetElememtDictionaryBySymbolID(item.SymbolId);

                        if (selectedDictionary == null)
                        {
                            selectedDictionary = new Dictionary<string, DTOProductCode>(StringComparer.OrdinalIgnoreCase);

                            // A null SymbolId makes Add throw, and the cache stays partly filled.
                            productCodes.Add(item.SymbolId, selectedDictionary);
                        }

                        // A duplicate Code within one symbol (case ignored) shares one entry; the
                        // first one read is kept, as the manager's own lookup by code returns the
                        // first.
                        if (!selectedDictionary.ContainsKey(item.Code))
                        {
                            selectedDictionary.Add(item.Code, item);
                        }
                    }

                    // das selbe im ProjectCache des InstancCaches
                    var er = SessionCacheAccess.Instance.GetDalvadorProjectDependendDatabaseTablesCache(folderSystemData);

                    if (this != er.ProductDefinitionCache)
                    {
                        // The comparer is passed again so the copy keeps case-insensitive lookup.
                        // The inner dictionaries are shared between both caches.
                        er.ProductDefinitionCache.productCodes = new Dictionary<string, Dictionary<string, DTOProductCode>>(productCodes, StringComparer.OrdinalIgnoreCase);
                    }
                }

                return productCodes;
            }
        }

        public ProductCodeCache(FolderSystemDataByRevitDocument folderSystemData)
            : base()
        {
            this.folderSystemData = folderSystemData;
        }

        public void Reset()
        {
            productCodes = null;
        }

        private Dictionary<string, DTOProductCode> GetElememtDictionaryBySymbolID(string curSymbolID)
        {
            Dictionary<string, DTOProductCode> result = null;

            // A null curSymbolID makes TryGetValue throw, because Dictionary does not accept null
            // keys.
            this.MainDictionary.TryGetValue(curSymbolID, out result);

            return result;
        }

        public IEnumerable<DTOProductCode> GetAllProductCodesForSymbolID(string curSymbolID)
        {
            IEnumerable<DTOProductCode> result = null;
            var foundProductCodes = GetElememtDictionaryBySymbolID(curSymbolID);

            if (foundProductCodes != null)
            {
                // This is the live Values view of the inner dictionary, not a snapshot, so a later
                // change to that dictionary shows through it.
                result = foundProductCodes.Values;
            }

            // Never returns null. An unknown symbol gives an empty sequence.
            return result ?? new List<DTOProductCode>();
        }

        /// <summary>
        ///     liefert die ProductCodeDefinition eines bestimmten Symbol für einen Produktcode
        /// </summary>
        /// <param name="curSymbolID"></param>
        /// <param name="curProductCode"></param>
        /// <returns></returns>
        public DTOProductCode GetDTOProductCode(string curSymbolID, string curProductCode)
        {
            DTOProductCode result = null;

            var foundProductCodes = GetElememtDictionaryBySymbolID(curSymbolID);

            if (foundProductCodes != null)
            {
                // The code is compared without regard to case. A code that is not found leaves
                // result null.
                foundProductCodes.TryGetValue(curProductCode, out result);
            }

            return result;
        }
    }
}
