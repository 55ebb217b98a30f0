/*
 * Loads a project's light-fixture definitions once, keyed by code without regard to case, and
 * answers lookups from that dictionary until Reset clears it. If the loading instance is not the
 * one held by the session's table cache for the same project ID, it also overwrites that session
 * instance's dictionary with a copy. A later load anywhere therefore refreshes the session's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace Melvemex.Revit.Utilities.Cache
{
    public class LightFixtureDefinitionCache
    {
        private readonly FolderSystemDataByRevitDocument _folderSystemDataByRevitDocument;
        private Dictionary<string, DTOLightFixtureDefinition> _lightFixtureDefinitions;

        private Dictionary<string, DTOLightFixtureDefinition> Dictionary
        {
            get
            {
                if (_lightFixtureDefinitions == null)
                {
                    // Ordinal ignore-case comparer: GetByCode("abc") finds an entry stored under
                    // "ABC"; codes must be unique ignoring case, because Add throws
                    // ArgumentException on a duplicate key.
                    _lightFixtureDefinitions = new Dictionary<string, DTOLightFixtureDefinition>(StringComparer.OrdinalIgnoreCase);

                    foreach (DTOLightFixtureDefinition dtoPowerDefinition in
                        new BLLightFixtureDefinitionManager()
                            .GetByFileId(_folderSystemDataByRevitDocument.ProjectId)
                            .List.Cast<DTOLightFixtureDefinition>())
                    {
                        _lightFixtureDefinitions.Add(dtoPowerDefinition.Code, dtoPowerDefinition);
                    }

                    var cache = SessionCache.Instance.GetDalvadorProjectDependendDatabaseTablesCache(_folderSystemDataByRevitDocument);

                    // Skips the push when this is the session's own instance. The pushed
                    // dictionary is a separate copy, so a later Reset on either side leaves the
                    // other intact.
                    if (this != cache.LightFixtureDefinitionCache)
                    {
                        cache.LightFixtureDefinitionCache._lightFixtureDefinitions = new Dictionary<string, DTOLightFixtureDefinition>(_lightFixtureDefinitions, StringComparer.OrdinalIgnoreCase);
                    }
                }

                return _lightFixtureDefinitions;
            }
        }

        public LightFixtureDefinitionCache(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
        {
            _folderSystemDataByRevitDocument = folderSystemDataByRevitDocument;
        }

        /// <summary>
        /// The next GetAll or GetByCode reloads from the database; the session copy is not touched.
        /// </summary>
        public void Reset()
        {
            _lightFixtureDefinitions = null;
        }

        public IEnumerable<DTOLightFixtureDefinition> GetAll()
        {
            var list = Dictionary.Values;

            return list;
        }

        //A method to get a specific light fixture definition
        public DTOLightFixtureDefinition GetByCode(string key)
        {
            DTOLightFixtureDefinition dtoLightFixtureDefinition;

            // Returns null when no entry has this code; a null key makes TryGetValue throw
            // ArgumentNullException.
            Dictionary.TryGetValue(key, out dtoLightFixtureDefinition);

            return dtoLightFixtureDefinition;
        }
    }
}
