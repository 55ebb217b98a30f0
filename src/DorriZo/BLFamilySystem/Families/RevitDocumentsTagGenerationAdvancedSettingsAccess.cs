/*
 * Gives tag-generation code one place per Revit document to read its settings and to find the
 * panels and circuits a tag refers to. Settings come from a BaseFileSettings object keyed by the
 * project id that FolderSystemDataByRevitDocument reports for the document; both objects are built
 * on first use. Most boolean settings are read once, kept in nullable or Lazy fields, and can be
 * overridden through setters. A negative project id means no project, and then most settings fall
 * back to false or Unknown. The lookup methods wrap document elements in panel or circuit
 * accessors and match them by tag value, voltage and pole count.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.SCBL.BL.SettingSystem;
using Melvemex.MiriNor.SCBL.BL.WorkingSettings;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using System.Collections.Generic;
using System.Linq;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using DistributionSysTypeAccess = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.DistributionSystemManager;
using RhinosElectricalSystemAccess = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElElectricalSystem;
using RhinosFamilyInstanceAccess = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElPanel;
using TagSettingCache = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.TagSettingProvider;

namespace DorriZo.BLFamilySystem.Families
{
    public class RevitDocumentsTagGenerationAdvancedSettingsAccess
    {
        /// <summary>
        /// Fixed at construction; every lazily built helper and lookup method works against this
        /// document.
        /// </summary>
        Document _document;
        /// <summary>
        /// Stays null until MountingSupportsOnlyMountingPlaneFitting is first called; the Lazy then
        /// reads the setting only once.
        /// </summary>
        Lazy<bool> _mounting_supports_only_mounting_plane_fitting;
        /// <summary>
        /// Null means no value has been assigned, so the getter reads the setting store.
        /// </summary>
        bool? _insert_tags;
        bool? _update_fam_inst_directly;
        FolderSystemDataByRevitDocument _folder_system_data_by_revit_document;
        BaseFileSettings _base_file_settings;
        bool? _conversion_1011_suppress_UI;
        bool? _switch_to_ceiling_plan;
        public Document Document
        {
            get
            {
                return _document;
            }
        }

        public FolderSystemDataByRevitDocument FolderSystemDataByRevitDocument
        {
            get
            {
                if (_folder_system_data_by_revit_document == null)
                {
                    _folder_system_data_by_revit_document = new FolderSystemDataByRevitDocument(Document);
                }
                return _folder_system_data_by_revit_document;
            }
        }

        public BaseFileSettings BaseFileSettings
        {
            get
            {
                if (_base_file_settings == null)
                {
                    // The settings are keyed by the project id, so reading BaseFileSettings first
                    // builds FolderSystemDataByRevitDocument if it does not exist yet.
                    _base_file_settings = new BaseFileSettings(BaseFileIDDatabase.SySTC_STC_CC) { FileID = FolderSystemDataByRevitDocument.ProjectId };
                }
                return _base_file_settings;
            }
        }

        public bool InsertTags
        {
            get
            {
                // The value read here is returned without being stored in _insert_tags, so each
                // get reads the settings again until the setter assigns a value.
                if (_insert_tags == null)
                {
                    bool insert_tags = false;

                    // Settings are read only for a real project (id zero or higher) or when global
                    // working settings allow access without a project; otherwise the result stays
                    // false.
                    if (FolderSystemDataByRevitDocument.ProjectId >= 0 ||
                        SCTLBaseGlobalWorkingSettings.Instance().EnableAccessWithoutProject())
                        insert_tags = BaseFileSettings.GetSettingBoolean("TAG_GENERATOR", "INSERT_TAGS", false);
                    return insert_tags;
                }
                else
                {
                    return (bool)_insert_tags;
                }
            }
            set
            {
                _insert_tags = value;
            }
        }

       

        public bool UpdateFamilyInstanceDirectly
        {
            get
            {
                if(_update_fam_inst_directly == null)
                {
                    // Unlike InsertTags, this is read without a project check and is cached after
                    // the first read.
                    _update_fam_inst_directly = BaseFileSettings.GetSettingBoolean("TAG_GENERATOR", "UPDATE_FAMILY_INSTANCE_DIRECTLY", false);
                }

                return (bool)_update_fam_inst_directly; 
            }
            set
            {
                _update_fam_inst_directly = value;
            }
        }

        public bool MountingSupportsOnlyMountingPlaneFitting()
        {
            if (_mounting_supports_only_mounting_plane_fitting == null)
            {
                // Passes a method group, so ReadMountingSupportsOnlyMountingPlaneFitting runs on
                // the first Value access, and the cached result is returned on later calls.
                _mounting_supports_only_mounting_plane_fitting = new Lazy<bool>(ReadMountingSupportsOnlyMountingPlaneFitting);
            }
            return (bool)_mounting_supports_only_mounting_plane_fitting.Value;
        }

        public bool Conversion1011SuppressUI
        {
            get
            {
                if (_conversion_1011_suppress_UI == null)
                {
                    // Without a project the cached value is false, and the setting store is never
                    // consulted for this property.
                    if (FolderSystemDataByRevitDocument.ProjectId >= 0)
                    {
                        _conversion_1011_suppress_UI = BaseFileSettings.GetSettingBoolean("CONVERSION_1011_SUPPRESS_UI", false);
                    }
                    else
                    {
                        _conversion_1011_suppress_UI = false;
                    }
                }
                return (bool)_conversion_1011_suppress_UI;
            }
               
        }

        public bool ActivateCeilingPlanWhenInsertingSymbol
        {
            get
            {
                if (_switch_to_ceiling_plan == null)
                {
                    _switch_to_ceiling_plan = BaseFileSettings.GetSettingBoolean("TAG_GENERATOR", "WHEN_INSERTING_BY_CABLE_CHUTES_SET_CURRENT_VIEW_PLAN_TO_CEILING_PLAN", false);
                }

                return (bool)_switch_to_ceiling_plan;
            }
            set
            {
                _switch_to_ceiling_plan = value;
            }
        }

        /// <summary>
        /// Not cached: each call reads the setting again when a project exists and returns false
        /// when none does.
        /// </summary>
        public bool AddAllowedStructureTypesForAllMountingTypes()
        {
            bool value = false;
            

            if (FolderSystemDataByRevitDocument.ProjectId >= 0)
            {
                value = BaseFileSettings.GetSettingBoolean("TAG_GENERATOR", "ADD_ALLOWED_STRUCTURE_TYPES_FOR_ALL_MOUNTING_TYPES", false);
            }

            return value;
        }

        public EMountingType GetMountingTypeByPreference()
        {
            EMountingType mounting_type_by_preference = EMountingType.Unknown;
            if (FolderSystemDataByRevitDocument.ProjectId >= 0 ||
                SCTLBaseGlobalWorkingSettings.Instance().EnableAccessWithoutProject())
            {
                // The stored value is compared as an int against enum values, with Suspension as
                // the default when the key is missing. Any value other than Suspension or
                // CeilingSupport becomes Unknown.
                switch (BaseFileSettings.GetSettingEnumValue("TAG_GENERATOR", "MOUNTING_TYPE_BY_PREFERENCE", (int)EMountingType.Suspension))
                {
                    case (int)EMountingType.Suspension:
                        {
                            mounting_type_by_preference = EMountingType.Suspension;
                        }
                        break;
                    case (int)EMountingType.CeilingSupport:
                        {
                            mounting_type_by_preference = EMountingType.CeilingSupport;
                        }
                        break;
                    default:
                        {
                            mounting_type_by_preference = EMountingType.Unknown;
                        }
                        break;
                }
            }
            return mounting_type_by_preference;
        }

        public List<MountingType> LstMountingTypesOrderedByPreference
        {
            get
            {
                // OrderBy on a bool sorts false before true, so known types come before Unknown
                // and the preferred type comes first among them. For example, with preference
                // CeilingSupport the list starts with CeilingSupport, keeps the other known types
                // in LstInstances order because LINQ ordering is stable, and ends with Unknown.
                // The preference is read again for each element compared.
                return MountingType.LstInstances.OrderBy(item => item.Is(EMountingType.Unknown))
                    .ThenBy(item => !item.Is(GetMountingTypeByPreference()))
                    .ToList();
            }
            
        }
        public MountingType GetFirstMountingType(List<MountingType> mounting_types)
        {
            // Walks the preference order and returns the first entry of mounting_types whose type
            // matches. For candidates [CeilingSupport, Suspension] and preference Suspension, the
            // result is Suspension. It returns null when the list is empty or nothing in it
            // matches.
            return LstMountingTypesOrderedByPreference.Select(mountingType1 => mounting_types.FirstOrDefault(mountingType2 => mountingType2.Is(mountingType1.EMountingType))).FirstOrDefault(item => item != null);
        }

        TagSettingCache _tag_setting_cache;
        public TagSettingCache TagSettingCache
        {
            get
            {
                if (_tag_setting_cache == null)
                {
                    // The tag setting provider is built once per instance from a document context
                    // and reused after that.
                    _tag_setting_cache = new TagSettingCache(new ScElDocumentContext(Document));
                }
                return _tag_setting_cache;
            }
        }

        public RevitDocumentsTagGenerationAdvancedSettingsAccess(Document document)
        {
            _document = document;
        }

        public IEnumerable<RhinosFamilyInstanceAccess> GetRhinosFamilyInstances()
        {
            // Wraps each element lazily, so a new accessor is created every time the sequence is
            // enumerated.
            return Document.GetRhinosFamilyInstances().Select(item => new RhinosFamilyInstanceAccess(item));
        }

        public IEnumerable<FamilyInstance> GetFamilyInstancesByTagValue(string tag_value, double voltage, int number_of_poles)
        {
            // Needs tag value, voltage and pole count to match; the raw FamilyInstance is returned
            // rather than the wrapper.
            return Document.GetRhinosFamilyInstances().Where(item => new RhinosFamilyInstanceAccess(item).Matches(tag_value, voltage, number_of_poles));
        }

        IEnumerable<FamilyInstance> GetFamilyInstancesByTagValue(string tag_value)
        {
            // Fallback match on panel name alone, limited to instances not already in an
            // electrical system, so that giving them a distribution system does not affect an
            // existing circuit.
            return Document.GetRhinosFamilyInstances().Where(item => new RhinosFamilyInstanceAccess(item).HasPanelName(tag_value) &&
                !ElectricalConnectorUtilities.IsInElectricalSystem(item));
        }

        public FamilyInstance FindFamilyInstance(string tag_value, double voltage, int number_of_poles, NewTransaction transaction)
        {
            // An exact match on tag, voltage and poles wins, and the document is left unchanged in
            // that case.
            FamilyInstance family_instance = GetFamilyInstancesByTagValue(tag_value, voltage, number_of_poles).FirstOrDefault();
            if (family_instance == null)
            {
                family_instance = GetFamilyInstancesByTagValue(tag_value).FirstOrDefault();
                if (family_instance != null)
                {
                    // Only reached for a name-only match: a distribution system type is fetched or
                    // created and assigned inside the caller's transaction, so the transaction
                    // must be open and able to modify the document.
                    DistributionSysTypeAccess distribution_sys_type_access = new DistributionSysTypeAccess(_document);
                    DistributionSysType distribution_sys_type = distribution_sys_type_access.GetOrCreateDistributionSysType(transaction);
                    ElectricalConnectorUtilities.SetDistributionSystem(family_instance, distribution_sys_type.Id, transaction);
                }
            }
            // Null when neither pass finds an instance.
            return family_instance;
        }

        public ElectricalSystem GetElectricalSystemByTagValue(string tag_value)
        {
            List<ElectricalSystem> lst_electrical_systems = new List<ElectricalSystem>();

            foreach (ElectricalSystem item in Document.ElectricalSystems())
            {
                RhinosElectricalSystemAccess rhinos_electrical_system = new RhinosElectricalSystemAccess(item);
                // Only circuits with no base equipment count, meaning circuits not yet connected
                // to a panel; the first such circuit with the given circuit name is returned, or
                // null if there is none.
                if (rhinos_electrical_system.HasCircuitName(tag_value) &&
                    item.BaseEquipment == null)
                {
                    lst_electrical_systems.Add(item);
                }
            }

            return lst_electrical_systems.FirstOrDefault();
        }

        public IEnumerable<ElectricalSystem> GetElectricalSystems(string name, string tag_value)
        {
            // Passing null voltage and pole count matches on name and tag value only, as far as
            // Matches treats null as no constraint.
            return GetElectricalSystems(name, tag_value, null, null);
        }

        public IEnumerable<ElectricalSystem> GetElectricalSystems(string name, string tag_value, double? voltage, int? number_of_poles)
        {
            return Document.ElectricalSystems().Where(item => new RhinosElectricalSystemAccess(item).Matches(name, tag_value, voltage, number_of_poles));
        }

        bool ReadMountingSupportsOnlyMountingPlaneFitting()
        {
            bool value = false;

            // Same project gate as the other settings: without a project the result is false and
            // nothing is read.
            if (FolderSystemDataByRevitDocument.ProjectId >= 0)
            {
                // Read without a section argument, unlike the TAG_GENERATOR settings above.
                value = BaseFileSettings.GetSettingBoolean("MOUNTING_SUPPORTS_ONLY_MOUNTING_PLANE_FITTING", false);
            }

            return value;
        }
    }
}
