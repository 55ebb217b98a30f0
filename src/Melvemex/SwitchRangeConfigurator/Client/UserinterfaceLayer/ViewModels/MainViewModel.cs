/*
 * Backs the main WPF window for configuring a switch range to place in Revit. It holds localized
 * label texts, the user's current program, series, frame type, frame, orientation and cover-type
 * choices, and a window placement that is stored in the settings manager. Several selection
 * setters log any exception and force the main window closed. The Frames getter filters the frame
 * view by the current orientation each time it is read, and it may also change CurrentFrame.
 * BuildSwitchRangeGroupProperties turns the final selection and the gangs of SwitchRangeViewModel
 * into the properties object used for placement.
 */
using Melvemex.Apps.CommonBase;
using Melvemex.MEP.Localization;
using Melvemex.Apps.PresentationFramework.MVVM;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi;
using Melvemex.Apps.PresentationFramework.Controls.HamburgerMenu;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Revit;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Binding = System.Windows.Data.Binding;
using System.Windows.Media.Imaging;
using Melvemex.SwitchRangeConfigurator.Client.PresentationLayer.Styles;
using System.Windows.Threading;
using System.Windows.Media;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Core;
using System.ComponentModel;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Dialogs;
using System.Windows.Forms;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels {
    public partial class MainViewModel : BaseViewModel {
        #region Private fields

        /// <summary>
        /// Set once; while true, IsHostingEnabled and IsPowerEnabled both return false.
        /// </summary>
        private readonly bool _isEditMode;
        private readonly SettingsManager _settingsManager;
        private readonly ILocalizationServiceManager _translationManager;
        private readonly IWebApiClient _webApiClient;
        private string _cancelButtonText;
        /// <summary>
        /// Gets a new orientation filter on every read of Frames, so the filter always matches the
        /// current orientation.
        /// </summary>
        private ICollectionView _collectionView;
        private List<DTOConfiguration> _configurations;
        private string _coverTypeLabelText;
        private DTOFrame _currentFrame;
        private DTOFrameType _currentFrameType;
        private OrientationViewModel _currentOrientation;
        private DTOProgram _currentProgram;
        private DTOSeries _currentSeries;
        private BitmapImage _framePreview;
        /// <summary>
        /// IsAllowedChangeNumberOfElements and IsFrameSelectionValid read this list directly, not
        /// the filtered view.
        /// </summary>
        private List<DTOFrame> _frames;
        private string _frameTypeLabelText;
        private string _helpMenuItemText;
        private bool _hosted;
        private string _hostingLabelText;
        private bool _isBusy;
        private bool _isConfigurationDone;
        private string _mountingHeightLabelText;
        private string _numberOfElementsLabelText;
        private string _orientationLabelText;
        private string _placeButtonText;
        private double _power;
        private string _powerLabelText;
        private string _programLabelText;
        private string _selectedCoverTypeDescription;
        private List<DTOCoverType> _selectedCoverTypes;
        private string _seriesLabelText;
        private SwitchRangeViewModel _switchRangeViewModel;

        #endregion

        #region Properties

        public override ImageSource ApplicationIcon {
            get => ApplicationIcons.ApplicationIcon;
        }

        /// <summary>
        /// The label and button texts have private setters, so only code in this class can change
        /// them, and each change raises its own notification.
        /// </summary>
        public string CancelButtonText {
            get => _cancelButtonText;
            private set {
                _cancelButtonText = value;

                RaisePropertyChanged(nameof(CancelButtonText));
            }
        }

        public string CoverTypeLabelText {
            get => _coverTypeLabelText;
            private set {
                _coverTypeLabelText = value;

                RaisePropertyChanged(nameof(CoverTypeLabelText));
            }
        }

        /// <summary>
        /// A null value is ignored, so clearing the selection in the view keeps the last frame.
        /// IsFrameSelectionValid is also raised because its result depends on this frame.
        /// </summary>
        public DTOFrame CurrentFrame {
            get => _currentFrame;
            set {
                try {
                    if(value == null) {
                        return;
                    }

                    _currentFrame = value;

                    RaisePropertyChanged(nameof(CurrentFrame));
                    RaisePropertyChanged(nameof(IsFrameSelectionValid));
                }
                catch(Exception exc) {
                    // An exception thrown by a change handler is logged, and then the window is
                    // closed rather than left in a half-updated state.
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        /// <summary>
        /// Unlike CurrentFrame, this setter accepts null, which is why
        /// BuildSwitchRangeGroupProperties reads the frame type through null-conditional access.
        /// </summary>
        public DTOFrameType CurrentFrameType {
            get => _currentFrameType;
            set {
                try {
                    _currentFrameType = value;

                    RaisePropertyChanged(nameof(CurrentFrameType));
                }
                catch(Exception exc) {
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        /// <summary>
        /// Besides storing the choice, the setter pushes its ElementOrientation into
        /// SwitchRangeViewModel, so the gang layout follows the orientation. Null is ignored.
        /// </summary>
        public OrientationViewModel CurrentOrientation {
            get => _currentOrientation;
            set {
                try {
                    if(value == null) {
                        return;
                    }

                    _currentOrientation = value;
                    SwitchRangeViewModel.Orientation = _currentOrientation.ElementOrientation;

                    RaisePropertyChanged(nameof(CurrentOrientation));
                }
                catch(Exception exc) {
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        public DTOProgram CurrentProgram {
            get => _currentProgram;
            set {
                try {
                    _currentProgram = value;

                    RaisePropertyChanged(nameof(CurrentProgram));
                }
                catch(Exception exc) {
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        /// <summary>
        /// The reference comparison skips both the store and the notification when the same series
        /// is set again.
        /// </summary>
        public DTOSeries CurrentSeries {
            get => _currentSeries;
            set {
                try {
                    if(_currentSeries == value) {
                        return;
                    }

                    _currentSeries = value;

                    RaisePropertyChanged(nameof(CurrentSeries));
                }
                catch(Exception exc) {
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        public BitmapImage FramePreview {
            get => _framePreview;
            set {
                _framePreview = value;

                RaisePropertyChanged(nameof(FramePreview));
            }
        }

        /// <summary>
        /// A read has side effects: it reapplies the orientation filter and then reselects a frame.
        /// It looks up the frame that matches the previous frame's GTIN and element number. If that
        /// frame survives the filter it stays selected; otherwise the view's CurrentItem is used.
        /// If CurrentItem is null, the CurrentFrame setter ignores it and the old frame remains.
        /// </summary>
        public ICollectionView Frames {
            get {
                var currentFrame = _currentFrame;

                _collectionView.Filter = f => HasCurrentOrientation((DTOFrame)f);

                // The lookup uses the frame captured before filtering, so the user's choice
                // carries over across an orientation change when an equivalent frame exists.
                var correspondingFrame = GetCurrentFrame(currentFrame.GTIN, currentFrame.ElementNumber);

                CurrentFrame = _collectionView.Contains(correspondingFrame) ? correspondingFrame : (DTOFrame)_collectionView.CurrentItem;

                return _collectionView;
            }
        }

        public string FrameTypeLabelText {
            get => _frameTypeLabelText;
            private set {
                _frameTypeLabelText = value;

                RaisePropertyChanged(nameof(FrameTypeLabelText));
            }
        }

        public ObservableCollection<DTOFrameType> FrameTypes { get; set; }

        public ObservableDictionary<string, List<DTOCoverType>> GroupedCoverTypes { get; set; }

        public SwitchRangeHamburgerMenuViewModel HamburgerMenuViewModel { get; set; }

        public string HelpMenuItemText {
            get => _helpMenuItemText;
            private set {
                _helpMenuItemText = value;

                RaisePropertyChanged(nameof(HelpMenuItemText));
            }
        }

        public bool Hosted {
            get => _hosted;
            set {
                _hosted = value;

                RaisePropertyChanged(nameof(Hosted));
            }
        }

        public ObservableDictionary<bool, string> Hosting { get; }

        public string HostingLabelText {
            get => _hostingLabelText;
            private set {
                _hostingLabelText = value;

                RaisePropertyChanged(nameof(HostingLabelText));
            }
        }

        /// <summary>
        /// The element count can only be changed when more than one frame is loaded.
        /// </summary>
        public bool IsAllowedChangeNumberOfElements {
            get => _frames.Count > 1;
        }

        /// <summary>
        /// Changing orientation is allowed only while every entry in Orientations is visible; an
        /// empty collection also yields true.
        /// </summary>
        public bool IsAllowedChangeOrientation {
            get => Orientations.All(item => item.IsVisible);
        }

        /// <summary>
        /// After notifying, the empty Invoke runs on the calling thread's dispatcher and returns
        /// once that action has run.
        /// </summary>
        public bool IsBusy {
            get => _isBusy;
            set {
                _isBusy = value;

                RaisePropertyChanged(nameof(IsBusy));
                System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() => { }); 
            }
        }

        /// <summary>
        /// The path is the application-data folder, then the configuration folder name, then the
        /// application's generic name, then the settings file name. The result is true only when
        /// that file does not exist.
        /// </summary>
        private bool IsFirstApplicationRun {
            get {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                        ResourceName.SRC_ConfigurationFileName.GetString(),
                                        ServiceManager.Instance.Resolve<IConfigurationManager>().AppGenericName,
                                        ResourceName.SRC_SettingsFileName.GetString());
                return !File.Exists(path);
            }
        }

        /// <summary>
        /// All four conditions must hold: at least one frame is loaded, the current frame is not
        /// DTOFrame.Empty, it is in the loaded list, and its Orientation flags include the current
        /// element orientation. HasFlag means a frame with several orientation flags set is valid
        /// for each of them.
        /// </summary>
        public bool IsFrameSelectionValid {
            get {
                var currentFrame = CurrentFrame;

                return _frames.Any() &&
                       CurrentFrame != DTOFrame.Empty &&
                       _frames.Contains(currentFrame) &&
                       currentFrame.Orientation.HasFlag(CurrentOrientation.ElementOrientation);
            }
        }

        public bool IsHostingEnabled {
            get => !_isEditMode;
        }

        public bool IsMountingHeightEnabled { get; }

        /// <summary>
        /// Power can only be edited when at least one gang item is a socket and the window is not
        /// in edit mode.
        /// </summary>
        public bool IsPowerEnabled {
            get => SwitchRangeViewModel.Items.Any(item => item.IsSocket) && !_isEditMode;
        }

        /// <summary>
        /// The upper bound is the sum of all screen widths. A stored value above it is replaced by
        /// the value that centres the window on the Revit screen, and that value is written back to
        /// the settings. Example: two 1920-wide screens give 3840, so a stored 4000 is reset; on a
        /// Revit screen with width 1920 and left 0 and a window width of 800, this gives (1920 −
        /// 800) / 2 + 0 = 560.
        /// </summary>
        public int LeftPosition {
            get {
                var maxLeftPosition = 0;

                Screen.AllScreens.ToList().ForEach(screen => maxLeftPosition += screen.Bounds.Width);

                if(_settingsManager.LeftPosition > maxLeftPosition) {
                    var currentScreen = GetRevitScreen();

                    _settingsManager.LeftPosition =
                        (currentScreen.Bounds.Width - WindowWidth) / 2 + currentScreen.Bounds.Left;
                }

                return _settingsManager.LeftPosition;
            }
            // The value goes straight to the settings manager, so the window position is stored
            // wherever SettingsManager stores its values.
            set {
                _settingsManager.LeftPosition = value;

                RaisePropertyChanged(nameof(LeftPosition));
            }
        }

        /// <summary>
        /// The logo comes from the branding entry that matches the localization currently set in
        /// the settings.
        /// </summary>
        public ImageSource ManufacturerLogo {
            get {
                var brandingInfo = ServiceManager.Instance.Resolve<IConfigurationManager>().BrandingLocalizations
                                                 .GetByLocalizationKey(_settingsManager.Localization);

                return brandingInfo.Logo;
            }
        }

        /// <summary>
        /// When the resource is not found, the null-conditional access passes a null stream to
        /// CreateBitmapFrame.
        /// </summary>
        public ImageSource MepContentLogo {
            get {
                var streamResourceInfo = System.Windows.Application.GetResourceStream(new Uri("/Resources/MepContent.lnk", UriKind.Relative));
                return ApplicationIcons.CreateBitmapFrame(streamResourceInfo?.Stream);
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification, unlike most properties here;
        /// BuildSwitchRangeGroupProperties reads it directly.
        /// </summary>
        public int MountingHeight {
            get;
            set;
        }

        public string MountingHeightLabelText {
            get => _mountingHeightLabelText;
            private set {
                _mountingHeightLabelText = value;

                RaisePropertyChanged(nameof(MountingHeightLabelText));
            }
        }

        public string NumberOfElementsLabelText {
            get => _numberOfElementsLabelText;
            private set {
                _numberOfElementsLabelText = value;

                RaisePropertyChanged(nameof(NumberOfElementsLabelText));
            }
        }

        public string OrientationLabelText {
            get => _orientationLabelText;
            private set {
                _orientationLabelText = value;

                RaisePropertyChanged(nameof(OrientationLabelText));
            }
        }

        public ObservableCollection<OrientationViewModel> Orientations { get; set; }

        public string PlaceButtonText {
            get => _placeButtonText;
            private set {
                _placeButtonText = value;

                RaisePropertyChanged(nameof(PlaceButtonText));
            }
        }

        public List<int> PositionsOfOldWrongInstances { get; }

        public double Power {
            get => _power;
            set {
                _power = value;

                RaisePropertyChanged(nameof(Power));
            }
        }

        public string PowerLabelText {
            get => _powerLabelText;
            private set {
                _powerLabelText = value;

                RaisePropertyChanged(nameof(PowerLabelText));
            }
        }

        public string ProgramLabelText {
            get => _programLabelText;
            private set {
                _programLabelText = value;

                RaisePropertyChanged(nameof(ProgramLabelText));
            }
        }

        public ObservableCollection<DTOProgram> Programs { get; set; }

        public string SelectedCoverTypeDescription {
            get => _selectedCoverTypeDescription;
            set {
                _selectedCoverTypeDescription = value;

                RaisePropertyChanged(nameof(SelectedCoverTypeDescription));
            }
        }

        public List<DTOCoverType> SelectedCoverTypes {
            get => _selectedCoverTypes;
            set {
                try {
                    if(value == null) {
                        return;
                    }

                    _selectedCoverTypes = value;

                    RaisePropertyChanged(nameof(SelectedCoverTypes));
                }
                catch(Exception exc) {
                    LogManager.LogException(CommandMessages.LoadFrameInformationsExceptionMessage, exc);

                    ForceCloseMainWindow();
                }
            }
        }

        public ObservableCollection<DTOSeries> Series { get; set; }

        public string SeriesLabelText {
            get => _seriesLabelText;
            private set {
                _seriesLabelText = value;

                RaisePropertyChanged(nameof(SeriesLabelText));
            }
        }

        public SwitchRangeViewModel SwitchRangeViewModel {
            get => _switchRangeViewModel;
            set {
                _switchRangeViewModel = value;

                RaisePropertyChanged(nameof(SwitchRangeViewModel));
            }
        }

        /// <summary>
        /// Unlike LeftPosition, the bound here is the height of the primary screen only. Example:
        /// with a primary height of 1080, a stored 1200 is reset; on a Revit screen with height
        /// 1080 and top 0 and a window height of 600, this gives (1080 − 600) / 2 + 0 = 240.
        /// </summary>
        public int TopPosition {
            get {
                if(_settingsManager.TopPosition > Screen.PrimaryScreen.Bounds.Height) {
                    var currentScreen = GetRevitScreen();

                    _settingsManager.TopPosition = (currentScreen.Bounds.Height - WindowHeight) / 2 + currentScreen.Bounds.Top;
                }

                return _settingsManager.TopPosition;
            }
            set {
                _settingsManager.TopPosition = value;

                RaisePropertyChanged(nameof(TopPosition));
            }
        }

        /// <summary>
        /// Window height and width are stored in the settings manager, and the position getters
        /// also use them to centre the window.
        /// </summary>
        public int WindowHeight {
            get => _settingsManager.WindowHeight;
            set {
                _settingsManager.WindowHeight = value;

                RaisePropertyChanged(nameof(WindowHeight));
            }
        }

        /// <summary>
        /// The settings manager keeps the state as an int, and the getter and setter cast between
        /// it and the WPF enum.
        /// </summary>
        public WindowState WindowState {
            get => (WindowState)_settingsManager.WindowState;
            set {
                _settingsManager.WindowState = (int)value;

                RaisePropertyChanged(nameof(WindowState));
            }
        }

        /// <summary>
        /// Uses the same branding lookup as ManufacturerLogo, so the title follows the selected
        /// localization.
        /// </summary>
        public override string WindowTitle {
            get => ServiceManager.Instance.Resolve<IConfigurationManager>().BrandingLocalizations.GetByLocalizationKey(_settingsManager.Localization).ApplicationName;
        }

        public int WindowWidth {
            get => _settingsManager.WindowWidth;
            set {
                _settingsManager.WindowWidth = value;

                RaisePropertyChanged(nameof(WindowWidth));
            }
        }

        #endregion

        #region Public functions ------------------------------------------------------------------

        /// <summary>
        /// Combines the frame selection with the function groups of every gang into one properties
        /// object, together with the mounting height and the hosting flag.
        /// </summary>
        public SwitchRangeGroupProperties BuildSwitchRangeGroupProperties() {
            // Series and frame type may be null, so their name, description and material are
            // passed as null in that case. Orientation is taken from the current orientation,
            // which must be set.
            var frameProperties = new FrameProperties(CurrentFrame, CurrentSeries?.Name, CurrentFrameType?.Description, CurrentFrameType?.Material, _hosted) {
                                                                                                                                                                 Orientation
                                                                                                                                                                     = CurrentOrientation.ElementOrientation
                                                                                                                                                             };

            var functionGroupProperties = new List<FunctionGroupProperties>();
            var gangCount = SwitchRangeViewModel.Items.Count;
            // Declared outside the loop and passed by ref, so whatever
            // BuildFunctionGroupProperties sets for one gang is still in place when the next gang
            // is built.
            var elementIsOnOppositeSide = false;

            // Gangs are processed in the order of SwitchRangeViewModel.Items.
            for(int gangNumber = 0; gangNumber < gangCount; gangNumber++) {
                var gang = SwitchRangeViewModel.Items[gangNumber];
                var localFunctionGroupProperties = BuildFunctionGroupProperties(gang, ref elementIsOnOppositeSide);

                // The zero-based index is stamped onto every group built for this gang after it is
                // built, so three gangs get gang numbers 0, 1 and 2.
                localFunctionGroupProperties.ForEach(properties => properties.GangNumber = gangNumber);

                functionGroupProperties.AddRange(localFunctionGroupProperties);
            }

            // Hosted is passed here and also earlier through the frame properties, via the backing
            // field.
            return new SwitchRangeGroupProperties(frameProperties, functionGroupProperties, MountingHeight, Hosted);
        }

        #endregion
    }
}
