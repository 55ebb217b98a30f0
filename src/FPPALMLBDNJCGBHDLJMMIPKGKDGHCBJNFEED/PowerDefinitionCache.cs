/*
 * Loads a project's power definitions on first use and groups them by phase count, then by code,
 * so lookups need no further manager queries. Every public lookup reaches the lazy MainDictionary
 * through GetElememtDictionaryByPhaseCount. After loading, a copy goes to the project's
 * session-level cache, and Reset makes the next lookup reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    ///     Mit dieser Klasse können die Leistungsdefinitionen eines Projekts nach Phasenanzahl
    ///     verwaltet werden. Damit kann effizient auf die Leistungsdefinitionen zugegriffen werden.
    /// </summary>
    public class PowerDefinitionCache
    {
        private FolderSystemDataByRevitDocument folderSystemData;
        /// <summary>
        /// Outer key is the phase count, inner key the definition Code compared case-insensitively;
        /// null means not loaded yet.
        /// </summary>
        private Dictionary<int, Dictionary<string, DTOPowerDefinition>> powerDefinitions;

        private Dictionary<int, Dictionary<string, DTOPowerDefinition>> MainDictionary
        {
            get
            {
                if (powerDefinitions == null)
                {
                    // Assigned before the loop because GetElememtDictionaryByPhaseCount reads
                    // MainDictionary again; with the field already set, that nested call returns
                    // this partly filled dictionary instead of starting another load.
                    powerDefinitions = new Dictionary<int, Dictionary<string, DTOPowerDefinition>>();

                    foreach (var item in new Melvemex.Shared.StabiCAD.BusinessLayer.ElectroSystem.BLPowerDefinitionManager().GetByFileId(folderSystemData.ProjectId).List.Cast<DTOPowerDefinition>())
                    {
                        // For example, a three-phase definition goes into the group under key 3,
                        // created when the first three-phase item is read.
                        var selectedDictionary = GetElememtDictionaryByPhaseCount(item.NumberOfPhases);

                        if (selectedDictionary == null)
                        {
                            selectedDictionary = new Dictionary<string, DTOPowerDefinition>(StringComparer.OrdinalIgnoreCase);

                            powerDefinitions.Add(item.NumberOfPhases, selectedDictionary);
                        }

                        // Two definitions with the same Code (case ignored) and the same phase
                        // count share one entry; the first one read is kept, as the manager's own
                        // lookup by code returns the first.
                        if (!selectedDictionary.ContainsKey(item.Code))
                        {
                            selectedDictionary.Add(item.Code, item);
                        }
                    }

                    var er = SessionCacheAccess.Instance.GetDalvadorProjectDependendDatabaseTablesCache(folderSystemData);

                    // Unless this instance is the session's own cache, that cache's field is
                    // filled too, so it need not load the data again.
                    if (this != er.PowerDefinitionCache)
                    {
                        // The copy constructor copies only the outer dictionary; both caches share
                        // the same inner per-phase dictionaries.
                        er.PowerDefinitionCache.powerDefinitions = new Dictionary<int, Dictionary<string, DTOPowerDefinition>>(powerDefinitions);
                    }
                }

                return powerDefinitions;
            }
        }

        public PowerDefinitionCache(FolderSystemDataByRevitDocument folderSystemData)
            : base()
        {
            this.folderSystemData = folderSystemData;
        }

        public void Reset()
        {
            // Clears only this instance; the next lookup reloads from the manager.
            powerDefinitions = null;
        }

        /// <summary>
        /// Returns null when no definition has this phase count; the first call triggers the load.
        /// </summary>
        private Dictionary<string, DTOPowerDefinition> GetElememtDictionaryByPhaseCount(int curNumberOfPhases)
        {
            Dictionary<string, DTOPowerDefinition> result = null;

            this.MainDictionary.TryGetValue(curNumberOfPhases, out result);

            return result;
        }

        public DTOPowerDefinition GetDTOPowerDefinition(int curNumberOfPhases, string sourceDevicesElectroPowerDefinitionID)
        {
            DTOPowerDefinition result = null;

            var foundPowerDefinitions = this.GetElememtDictionaryByPhaseCount(curNumberOfPhases);

            if (foundPowerDefinitions != null)
            {
                // Leaves result null when the code is absent; a null code makes TryGetValue throw
                // ArgumentNullException.
                foundPowerDefinitions.TryGetValue(sourceDevicesElectroPowerDefinitionID, out result);
            }

            return result;
        }

        public List<DTOPowerDefinition> GetListOfDTOPowerDefinitionsByNumberOfPhases(int curNumberOfPhases)
        {
            List<DTOPowerDefinition> result = null;

            var foundPowerDefinitions = GetElememtDictionaryByPhaseCount(curNumberOfPhases);

            if (foundPowerDefinitions != null)
            {
                result = foundPowerDefinitions.Values.ToList();
            }

            // Never null: an unknown phase count gives an empty list, and a found group comes back
            // as a new list.
            return result ?? new List<DTOPowerDefinition>();
        }

        public List<DTOPowerDefinition> GetAllPowerDefinitions()
        {
            // Flattens every phase group into one new list.
            return MainDictionary.Values.SelectMany(item => item.Values).ToList();
        }
    }
}
