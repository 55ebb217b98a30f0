using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class MainViewModel : BaseViewModel
    {
        public RelayCommand<object> PreviewKeyDownCommand { get; set; }

        public RelayCommand<object> OpenWebsiteCommand { get; set; }

        public RelayCommand PlaceCommand { get; set; }

        public RelayCommand LoadedCommand { get; set; }

        public RelayCommand CancelCommand { get; set; }

        public RelayCommand SeriesSelectionChanged { get; set; }

        public RelayCommand ProgramSelectionChanged { get; set; }

        public RelayCommand FrameTypeSelectionChanged { get; set; }

        public RelayCommand CoverTypeSelectionChanged { get; set; }

        public RelayCommand OrientationSelectionChanged { get; set; }

        public RelayCommand NumberOfElementsSelectionChanged { get; set; }

        public int NumberOfElements => SwitchRangeViewModel?.Items.Count ?? 0;

        /// <summary>
        /// Opens the dialog on the given switch range: the mounting height can be edited only
        /// where isMountingHeightEnabled says so, and in edit mode the range is changed, not
        /// newly placed. The services come from the shared registry.
        /// </summary>
        public MainViewModel(SwitchRangeGroupProperties switchRangeGroupProperties, bool isMountingHeightEnabled, bool isEditMode)
        {
            _isEditMode = isEditMode;
            IsMountingHeightEnabled = isMountingHeightEnabled;
            _settingsManager = ServiceLocator.Instance.Resolve<SettingsManager>(StringTable.Get(2206));
            _translationManager = ServiceLocator.Instance.Resolve<ILocalizationServiceManager>(StringTable.Get(2206));
            _webApiClient = ServiceLocator.Instance.Resolve<IWebApiClient>(StringTable.Get(2206));
            PositionsOfOldWrongInstances = new List<int>();
            Series = new ObservableCollection<DTOSeries>();
            Programs = new ObservableCollection<DTOProgram>();
            FrameTypes = new ObservableCollection<DTOFrameType>();
            GroupedCoverTypes = new ObservableDictionary<string, List<DTOCoverType>>();
            Orientations = new ObservableCollection<OrientationViewModel>
            {
                new OrientationViewModel(ElementOrientations.Horizontal, null),
                new OrientationViewModel(ElementOrientations.Vertical, null)
            };
            Hosting = new ObservableDictionary<bool, string> { new KeyValuePair<bool, string>(true, null), new KeyValuePair<bool, string>(false, null) };
            HamburgerMenuViewModel = new SwitchRangeHamburgerMenuViewModel();
            HamburgerMenuViewModel.SignedOut += OnSignOut;
            HamburgerMenuViewModel.LocalizationToolTipChanged += OnSettingsLocalizationChanged;
            HamburgerMenuViewModel.LanguageToolTipChanged += OnSettingsLanguageChanged;
            InitCommands();
            LoadStrings();
            LoadConfiguration(switchRangeGroupProperties);
        }
    }
}
