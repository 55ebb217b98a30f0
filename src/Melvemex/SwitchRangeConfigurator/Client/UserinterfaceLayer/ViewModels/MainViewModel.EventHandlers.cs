/*
 * Drives the main switch range dialog: it fills localized labels, rebuilds the series, program,
 * frame type, cover type and frame selections for a saved switch range group, and reacts to user
 * changes, settings changes and junction box events raised by gangs. LoadSwitchRangeGroup runs a
 * cascade in which each list is loaded and then one item is chosen, preferring the ids of the
 * frame type found by GTIN and otherwise taking the first item. After a frame is chosen, the same
 * step order (element count, frame on function group, image, junction boxes, configurations) is
 * run here and in NumberOfElementsChanged. Validation messages are held back until
 * _isConfigurationDone is set. The dialog ends by setting DialogResult.
 */
using ALULResources;
using ALULResources.Extensions;
using Autodesk.Revit.DB;
using Melvemex.Apps.Dialogs;
using Melvemex.Apps.Hosting;
using ApplicationInfo = global::AppSettings.ApplicationInfo;
using Melvemex.Apps.IoC;
using Melvemex.Apps.Logging;
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.Apps.Settings;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Commands;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.DataAccessLayer;
using Melvemex.SwitchRangeConfigurator.Client.DataAccessLayer.Extensions;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Dialogs.MessageDialog;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Presenters;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Themes;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class MainViewModel : BaseViewModel
    {
        #region Methods

        #region Private

        /// <summary>
        /// Reads every label in the current settings language and also rewrites the orientation
        /// item texts and both Hosting entries; Single throws unless Orientations holds exactly one
        /// Horizontal and one Vertical item.
        /// </summary>
        private void LoadStrings()
        {
            SeriesLabelText = _translationManager.Get(1397882925, _settingsManager.Language);
            FrameTypeLabelText = _translationManager.Get(1397882903, _settingsManager.Language);
            ProgramLabelText = _translationManager.Get(1397883144, _settingsManager.Language);
            CoverTypeLabelText = _translationManager.Get(1397882906, _settingsManager.Language);
            OrientationLabelText = _translationManager.Get(1397882916, _settingsManager.Language);
            NumberOfElementsLabelText = _translationManager.Get(1397882915, _settingsManager.Language);
            MountingHeightLabelText = _translationManager.Get(1397882911, _settingsManager.Language);
            HostingLabelText = _translationManager.Get(1397882905, _settingsManager.Language);
            PowerLabelText = _translationManager.Get(1397882920, _settingsManager.Language);
            PlaceButtonText = _translationManager.Get(1397882919, _settingsManager.Language);
            CancelButtonText = _translationManager.Get(1095761926, _settingsManager.Language);
            Orientations.Single(item => item.ElementOrientation == ElementOrientations.Horizontal).Text = _translationManager.Get(1397882904, _settingsManager.Language);
            Orientations.Single(item => item.ElementOrientation == ElementOrientations.Vertical).Text = _translationManager.Get(1397882951, _settingsManager.Language);
            Hosting[true] = _translationManager.Get(1397882902, _settingsManager.Language);
            Hosting[false] = _translationManager.Get(1397882914, _settingsManager.Language);
            RaisePropertyChanged(nameof(NumberOfElements));
        }

        private void LoadSwitchRangeGroup(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            Series.Clear();

            // The series list is fetched by waiting on the web API call, then sorted by Name
            // before it is added.
            foreach (DTOSeries dTOSeries in Task.Run(async () => await _webApiClient.Series.GetSeriesAsync().ConfigureAwait(false)).Result.OrderBy(item => item.Name))
            {
                Series.Add(dTOSeries);
            }

            // With no series nothing else is loaded, so the earlier selections stay as they were.
            if (!Series.Any())
            {
                return;
            }

            var frameType = default(DTOFrameType);

            if (!string.IsNullOrWhiteSpace(switchRangeGroupProperties.FrameProperties.GTIN))
            {
                frameType = Task.Run(async () => await _webApiClient.FrameTypes.GetFrameTypeByGTINAsync(switchRangeGroupProperties.FrameProperties.GTIN)).Result;
            }

            // Without a GTIN, or with no match for it, all three ids are 0, so each selection
            // below falls back to the first item of its list.
            var selectedFrameTypeId = frameType?.Id ?? 0;
            var selectedProgramId = frameType?.ProgramId ?? 0;
            var selectedSeriesId = frameType?.SeriesId ?? 0;

            // SingleOrDefault throws if two series share the id; for example, if the frame type
            // names series 5 and it exists, series 5 is chosen, otherwise the first series.
            CurrentSeries = Series.SingleOrDefault(item => item.Id == selectedSeriesId) ?? Series.FirstOrDefault();

            // Programs are loaded after CurrentSeries is set and before CurrentProgram is chosen
            // from them; frame types and cover types follow the same order.
            LoadPrograms();

            CurrentProgram = Programs.SingleOrDefault(item => item.Id == selectedProgramId) ?? Programs.FirstOrDefault();

            LoadFrameTypes();

            // FirstOrDefault here, unlike the SingleOrDefault calls above, lets duplicate frame
            // type ids pass without an exception.
            CurrentFrameType = FrameTypes.FirstOrDefault(item => item.Id == selectedFrameTypeId) ?? FrameTypes.FirstOrDefault();

            LoadCoverTypes();

            // Without cover types the method stops before frames, element count, junction boxes
            // and saved configurations are applied.
            if (!GroupedCoverTypes.Any())
            {
                return;
            }

            // Only the first function group that has cover properties decides the cover type;
            // position 0 is used when there is none or its GTIN is blank.
            var functionGroupProperties = switchRangeGroupProperties.FunctionGroupProperties.FirstOrDefault(item => item.CoverProperties != null);

            var selectedCoverTypeInitialPosition = 0;

            if (functionGroupProperties != null && !string.IsNullOrWhiteSpace(functionGroupProperties.CoverProperties.GTIN))
            {
                selectedCoverTypeInitialPosition = Task.Run(async () => await _webApiClient.CoverTypes.GetCoverTypeInitialPositionAsync(functionGroupProperties.CoverProperties.GTIN)).Result;
            }

            // Picks the group whose list holds a cover type with the saved initial position, for
            // example the group holding position 3, and otherwise the first group; the Any check
            // above ensures a first group exists.
            SelectedCoverTypes = GroupedCoverTypes.Any(item => item.Value.Any(coverType => coverType.InitialPosition == selectedCoverTypeInitialPosition)) ? GroupedCoverTypes.FirstOrDefault(item => item.Value.Any(coverType => coverType.InitialPosition == selectedCoverTypeInitialPosition)).Value : GroupedCoverTypes.FirstOrDefault().Value;
            // Reads the backing field just set through the property; the description is null when
            // the selected list is empty.
            SelectedCoverTypeDescription = _selectedCoverTypes.FirstOrDefault()?.Description;

            LoadFrames(switchRangeGroupProperties.FrameProperties.GTIN, switchRangeGroupProperties.FrameProperties.NumberOfGangs);
            // Uses the element count and product line of _currentFrame, so this must run after
            // LoadFrames.
            AdjustElementCount(_currentFrame.ElementNumber, _currentFrame.ProductLineId);
            SetCurrentFrameOnFunctionGroup();
            LoadCurrentFrameImage();
            GetJunctionBoxes();
            GetConfigurationsAndConfigureGangs();

            // Saved configurations, junction boxes and spouts are applied only after the gangs
            // have been rebuilt, so they land on the current gang items.
            LoadConfigurationsByGTINAndFunction(switchRangeGroupProperties);
            LoadJunctionBoxes(switchRangeGroupProperties);
            LoadSpouts(switchRangeGroupProperties);
        }

        /// <summary>
        /// Re-runs the same per-frame steps as LoadSwitchRangeGroup, in the same order.
        /// </summary>
        private void NumberOfElementsChanged()
        {
            AdjustElementCount(_currentFrame.ElementNumber, _currentFrame.ProductLineId);
            SetCurrentFrameOnFunctionGroup();
            LoadCurrentFrameImage();
            GetJunctionBoxes();
            GetConfigurationsAndConfigureGangs();
        }

        private void OnClearJunctionBox(object sender, JunctionBoxForGroup e)
        {
            // Finds the first gang covered by the box: at frame position 3 and box position 1,
            // clearing starts at gang 2 and, for two elements, covers gangs 2 and 3, stopping
            // early at the end of Items.
            var position = e.PositionInFrame - e.PositionInJunctionBox;

            for (var index = position; index < position + e.ElementNumberIntegralPart && index < SwitchRangeViewModel.Items.Count; index++)
            {
                SwitchRangeViewModel.Items[index].CurrentJunctionBox = default;
            }
        }

        private void OnJunctionBoxChanged(object sender, JunctionBoxForGroup e)
        {
            // The gang at the box's frame position gets the box and is marked so it is not
            // reconfigured again for junction boxes and spouts.
            var gangViewModel = SwitchRangeViewModel.Items[e.PositionInFrame];
            gangViewModel.CurrentJunctionBox = e;
            gangViewModel.AllreadyReconfigureGangForJuctionBoxAndSpouts = true;
        }

        private void OnLoaded()
        {
            // Idle handling is hooked up only once the view has loaded.
            ComponentDispatcher.ThreadIdle += ComponentDispatcher_ThreadIdle;
        }

        private void OnSettingsLanguageChanged(object sender, EventArgs e)
        {
            // The cast throws if the event args are of another type; the client language is set
            // before ChangeContent runs.
            _webApiClient.Language = ((LanguageChangedEventArgs)e).Language;

            ChangeContent();

            LoadStrings();
        }

        private void OnSettingsLocalizationChanged(object sender, EventArgs e)
        {
            _webApiClient.Localization = ((LocalizationChangedEventArgs)e).Localization;

            ChangeContent();

            // Only these three labels are re-notified here, while a language change reloads all
            // strings.
            RaisePropertyChanged(nameof(SeriesLabelText));
            RaisePropertyChanged(nameof(FrameTypeLabelText));
            RaisePropertyChanged(nameof(ProgramLabelText));

            // Re-registers the Revit main window as both owner window and message box service
            // under the ApplicationInfo name, which the message calls in this file resolve.
            IOwnerWindow revitMainWindow = new OwnerWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);

            ServiceLocator.Instance.RegisterInstance(nameof(ApplicationInfo), typeof(IOwnerWindow), revitMainWindow);
            ServiceLocator.Instance.RegisterInstance(nameof(ApplicationInfo), typeof(IMessageBoxService), revitMainWindow);
        }

        private void OnShowErrorMessageElementDepth(object sender, EventArgs e)
        {
            // Messages are suppressed until configuration is done.
            if (!_isConfigurationDone)
            {
                return;
            }

            ServiceLocator.Instance.Resolve<IMessageBoxService>(nameof(ApplicationInfo)).Show(_translationManager.Get(1397882967, _settingsManager.Language), ServiceLocator.Instance.Resolve<ApplicationInfo>(nameof(ApplicationInfo)).AppGenericName, MessageBoxButton.OK);
        }

        private void OnSignOut(object sender, EventArgs e)
        {
            // Signing out closes the dialog as cancelled.
            DialogResult = false;
        }

        private void OnValidateJunctionBox(object sender, JunctionBoxForGroup e)
        {
            if (!_isConfigurationDone)
            {
                return;
            }

            // The sender must be a GangViewModel, because its Position and CurrentJunctionBox are
            // read below.
            var gangViewModel = sender as GangViewModel;

            // Warns when any gang after the first has a junction box and the event's box has no
            // connector; a null HasConnector counts as no connector.
            if (SwitchRangeViewModel.Items.Any(item => item.Position > 0 && item.CurrentJunctionBox != null && e.HasConnector != true))
            {
                ServiceLocator.Instance.Resolve<IMessageBoxService>(nameof(ApplicationInfo)).Show(_translationManager.Get(1397882965, _settingsManager.Language), ServiceLocator.Instance.Resolve<ApplicationInfo>(nameof(ApplicationInfo)).AppGenericName, MessageBoxButton.OK);
            }

            var hasSingleConnectorOnLeftSide = false;
            var position = gangViewModel.Position;

            if (position > 0)
            {
                // Left check: the previous gang has a box while this box has no connector (false,
                // not null).
                hasSingleConnectorOnLeftSide = SwitchRangeViewModel.Items[position - 1].CurrentJunctionBox != null && e.HasConnector == false;
            }

            // Right check: the gang just past this box's span; at position 1 with a two element
            // box in a four element frame, 1 + 2 < 4, so gang 3 is tested for a connectorless box
            // that starts there.
            if (!hasSingleConnectorOnLeftSide && position + gangViewModel.CurrentJunctionBox.ElementNumberIntegralPart < gangViewModel.CurrentFrame.ElementNumber)
            {
                GangViewModel rightItem = SwitchRangeViewModel.Items[position + gangViewModel.CurrentJunctionBox.ElementNumberIntegralPart];
                hasSingleConnectorOnLeftSide = rightItem.CurrentJunctionBox != null && rightItem.CurrentJunctionBox.PositionInJunctionBox == 0 && rightItem.CurrentJunctionBox.HasConnector == false;
            }

            if (hasSingleConnectorOnLeftSide)
            {
                ServiceLocator.Instance.Resolve<IMessageBoxService>(nameof(ApplicationInfo)).Show(_translationManager.Get(1397882966, _settingsManager.Language), ServiceLocator.Instance.Resolve<ApplicationInfo>(nameof(ApplicationInfo)).AppGenericName, MessageBoxButton.OK);
            }
        }

        private void OpenWebsite(object param)
        {
            var websiteString = param as string;

            if (!string.IsNullOrWhiteSpace(websiteString))
            {
                // Only strings starting with http or https, compared case sensitively, are passed
                // to Process.Start.
                if (websiteString.StartsWith(Uri.UriSchemeHttp, StringComparison.Ordinal) || websiteString.StartsWith(Uri.UriSchemeHttps, StringComparison.Ordinal))
                {
                    try
                    {
                        Process.Start(websiteString);
                    }
                    catch (Exception ex)
                    {
                        // The failing parameter is attached to the exception data before logging,
                        // and the error is not rethrown.
                        ex.Data.Add(nameof(param), param);
                        Logger.Error("An error occurred at Melvemex MUTTER opening a website specified in .json file.", ex);
                    }
                }
            }
        }

        private void OrientationChanged()
        {
            // Refreshes the Frames view first so junction boxes and configurations are rebuilt
            // against it.
            Frames.Refresh();
            GetJunctionBoxes();
            GetConfigurationsAndConfigureGangs();
        }

        private void Place()
        {
            // The Yes/No question appears only if some gang has an empty configuration; any answer
            // other than Yes keeps the dialog open.
            if (SwitchRangeViewModel.Items.Any(item => item.HasEmptyConfiguration) && ServiceLocator.Instance.Resolve<IMessageBoxService>(nameof(ApplicationInfo)).Show(_translationManager.Get(1397882891, _settingsManager.Language), _translationManager.Get(1095761929, _settingsManager.Language), MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            DialogResult = true;
        }

        private void PreviewKeyDown(object args)
        {
            // While busy, key presses are marked handled so they do not reach the view; arguments
            // that are not KeyEventArgs are ignored.
            if (IsBusy)
            {
                var eventArgs = args as KeyEventArgs;

                if (eventArgs != null)
                {
                    eventArgs.Handled = true;
                }
            }
        }

        private void ProgramChanged()
        {
            LoadFrameTypes();
            // Unlike the initial load, a program change always selects the first frame type.
            CurrentFrameType = FrameTypes.FirstOrDefault();
        }

        #endregion

        #endregion
    }
}
