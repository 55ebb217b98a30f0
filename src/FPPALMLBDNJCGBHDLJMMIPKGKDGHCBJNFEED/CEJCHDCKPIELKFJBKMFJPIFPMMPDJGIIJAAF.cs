/*
 * Resolves tag visibility and height for a settings-name object by reading project-level file
 * settings and caching the results. Get hands off to GenerateTagSettingData, which returns a
 * cached TagSettingData keyed by the object's Name or builds one through CreateTagSettingData.
 * Building reads two lazily loaded lists, one of Boolean visibility settings and one of Double
 * height settings, each fetched once per provider for the document's ProjectId. A fixed named
 * entry in each list supplies the default when no setting matches the requested name. Nothing is
 * reloaded after first use, so an existing provider keeps the values it first read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SettingSystem;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using HFMMECGMPPLMEMAIKDFKPDDLNIMBLMEEFLJN = Melvemex.SCBasic.EIUILayer.SymbolTagSystem.SymbolTagSettingNames;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class TagSettingProvider
    {
        #region Private Fields
        /// <summary>
        /// Supplies the ProjectId used as owner id for both settings queries; it is read only when
        /// a list is first loaded.
        /// </summary>
        private readonly ScElDocumentContext _projectClass;
        private BLFileSettingManager _blFileSettingManager;
        private List<DTOSetting> _lstDtoSettingsVisibility;
        private List<DTOSetting> _lstDtoSettingsHeight;
        /// <summary>
        /// Cache of built results keyed by the settings-name object's Name with ordinal,
        /// case-sensitive comparison, so names differing only in case get separate entries.
        /// </summary>
        private Dictionary<string, TagSettingData> _dictionaryTagSetting;
        /// <summary>
        /// Nullable so that a stored false can be told apart from not yet loaded; null means the
        /// fallback has not been read.
        /// </summary>
        private bool? _tagVisibilityOther;
        private double? _tagHeightOther;
        #endregion

        #region Properties
        private BLFileSettingManager BlFileSettingManager
        {
            get
            {
                if (_blFileSettingManager == null)
                {
                    _blFileSettingManager = new BLFileSettingManager();
                }
                return _blFileSettingManager;
            }
        }

        private List<DTOSetting> LstDtoSettingsVisibility
        {
            get
            {
                if (_lstDtoSettingsVisibility == null)
                {
                    // Loaded once on first access, and every later visibility lookup searches this
                    // in-memory copy. The assert below runs only in debug builds and checks that
                    // every entry is Boolean-typed.
                    var dtoSettingList1 = BlFileSettingManager.GetByOwnerIdAndModuleCategoryPath(_projectClass.FolderSystemDataByRevitDocument.ProjectId, EModuleCategoryPath.YY_Üst_Kategori_1_Yedek_1.ToEnumeratedByte());
                    _lstDtoSettingsVisibility = dtoSettingList1.List.Cast<DTOSetting>().ToList();
                    Debug.Assert(_lstDtoSettingsVisibility.All(item => item.SettingDefinition.DataTypeEnum == EDataType.Boolean));
                }
                return _lstDtoSettingsVisibility;
            }
        }

        private List<DTOSetting> LstDtoSettingsHeight
        {
            get
            {
                if (_lstDtoSettingsHeight == null)
                {
                    // Same one-time load as the visibility list, here for height settings expected
                    // to be Double-typed.
                    var dtoSettingList1 = BlFileSettingManager.GetByOwnerIdAndModuleCategoryPath(_projectClass.FolderSystemDataByRevitDocument.ProjectId, EModuleCategoryPath.XX_Üst_Kategori_1_Yedek_2.ToEnumeratedByte());
                    _lstDtoSettingsHeight = dtoSettingList1.List.Cast<DTOSetting>().ToList();
                    Debug.Assert(_lstDtoSettingsHeight.All(item => item.SettingDefinition.DataTypeEnum == EDataType.Double));
                }
                return _lstDtoSettingsHeight;
            }
        }

        private Dictionary<string, TagSettingData> DictionaryTagSetting
        {
            get
            {
                if (_dictionaryTagSetting == null)
                {
                    _dictionaryTagSetting = new Dictionary<string, TagSettingData>(StringComparer.Ordinal);
                }
                return _dictionaryTagSetting;
            }
        }

        private bool TagVisibilityOther
        {
            get
            {
                if (!_tagVisibilityOther.HasValue)
                {
                    // Finds the fixed fallback entry by exact ordinal name match. The assert runs
                    // only in debug builds.
                    var dtoSetting = LstDtoSettingsVisibility.FirstOrDefault(item => string.Equals(item.SettingDefinition.Name, "BDNGNMLJIBFMMPABGDLGGOFAGKLMPHCEFEKN", StringComparison.Ordinal));
                    Debug.Assert(dtoSetting != null, "Görünürlük DTO'su okunamadı.");
                    _tagVisibilityOther = dtoSetting.BooleanValue;
                }
                return _tagVisibilityOther.Value;
            }
        }

        private double TagHeightOther
        {
            get
            {
                if (!_tagHeightOther.HasValue)
                {
                    var dtoSetting = LstDtoSettingsHeight.FirstOrDefault(item => string.Equals(item.SettingDefinition.Name, "LOOJKNDFKLIPGBMGHBCOGKGNFGFCDBLAFGBC", StringComparison.Ordinal));
                    Debug.Assert(dtoSetting != null, "Yükseklik DTO'su okunamadı.");
                    _tagHeightOther = dtoSetting.DoubleValue;
                }
                return _tagHeightOther.Value;
            }
        }
        #endregion

        #region Constructor
        public TagSettingProvider(ScElDocumentContext projectClass)
        {
            _projectClass = projectClass;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Repeated calls with the same Name return the same instance, even if VisibleSetting or
        /// HeightSetting differ between the arguments.
        /// </summary>
        public TagSettingData Get(HFMMECGMPPLMEMAIKDFKPDDLNIMBLMEEFLJN tagSettingNames)
        {
            return GenerateTagSettingData(tagSettingNames);
        }
        #endregion

        #region Private Methods
        private TagSettingData GenerateTagSettingData(HFMMECGMPPLMEMAIKDFKPDDLNIMBLMEEFLJN tagSettingNames)
        {
            TagSettingData tagSettingData = null;
            // On a miss the result is built and stored. Add does not collide here because
            // TryGetValue has just reported the key absent.
            if (!DictionaryTagSetting.TryGetValue(tagSettingNames.Name, out tagSettingData))
            {
                tagSettingData = CreateTagSettingData(tagSettingNames);
                DictionaryTagSetting.Add(tagSettingNames.Name, tagSettingData);
            }
            return tagSettingData;
        }

        private TagSettingData CreateTagSettingData(HFMMECGMPPLMEMAIKDFKPDDLNIMBLMEEFLJN tagSettingNames)
        {
            // Starts from the fallback and overwrites it only when an entry named by
            // VisibleSetting exists. For example, fallback false and a matching entry true gives
            // true, while no match keeps false. The fallback is read before the match check, so
            // its lookup runs on the first build even when a match exists.
            bool visibility = TagVisibilityOther;
            var visibilityDtoSetting = LstDtoSettingsVisibility.FirstOrDefault(item => string.Equals(item.SettingDefinition.Name, tagSettingNames.VisibleSetting, StringComparison.Ordinal));
            if (visibilityDtoSetting != null)
            {
                visibility = visibilityDtoSetting.BooleanValue;
            }

            // Same rule for height: with a fallback of 2.5 and no entry named HeightSetting, the
            // result is 2.5.
            double height = TagHeightOther;
            var heightDtoSetting = LstDtoSettingsHeight.FirstOrDefault(item => string.Equals(item.SettingDefinition.Name, tagSettingNames.HeightSetting, StringComparison.Ordinal));
            if (heightDtoSetting != null)
            {
                height = heightDtoSetting.DoubleValue;
            }

            // Name identifies the result in the cache; VisibleSetting and HeightSetting only
            // select the values.
            var tagSettingData = new TagSettingData(tagSettingNames.Name, visibility, height);
            return tagSettingData;
        }
        #endregion
    }

    /// <summary>
    /// Fixed after construction: the setters are private and only the constructor assigns them, so
    /// one cached instance can be handed to every caller.
    /// </summary>
    public class TagSettingData
    {
        public string Name { get; private set; }
        public bool Visible { get; private set; }
        public double Height { get; private set; }

        public TagSettingData(string name, bool visible, double height)
        {
            Name = name;
            Visible = visible;
            Height = height;
        }
    }
}
