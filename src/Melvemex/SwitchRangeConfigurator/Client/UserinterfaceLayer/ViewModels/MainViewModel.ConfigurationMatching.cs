/*
 * Matches saved switch-range data against the configurations and junction boxes held by the view
 * model, then pushes the results into each gang's view models. LoadConfiguration resets the gang
 * collection and the orientation while _isConfigurationDone is false, then calls
 * LoadSwitchRangeGroup. LoadConfigurationsByFunctionAndCoverClassAndInsert walks each gang's saved
 * function groups. For each group it picks one of five GetMatchedConfiguration filters, depending
 * on which of the insert, floor probe and mounting plate properties are present. Each filter
 * narrows by cover type id and component ids and article numbers, and falls back to
 * FilterByArticleDescription when more than one configuration remains. GetJunctionBoxes fetches
 * junction boxes for the current frame and orientation and hands them to every gang.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Operations;
using Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Enums;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System.ComponentModel;
using System.Linq;
using Melvemex.Apps.PresentationFramework.MVVM;
using TranslationManager = Melvemex.FunctionLibrary.Localization.Core.TranslationManager;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class MainViewModel : BaseViewModel
    {
        private void GetJunctionBoxes()
        {
            // With no frame selected the method returns before the flags are reset, so gangs keep
            // their previous junction box lists.
            if (_currentFrame == null)
            {
                return;
            }
            List<DTOJunctionBox> dtoJunctionBoxes;
            // allReady ReconfigureGang to Default
            foreach (var item in SwitchRangeViewModel.Items)
            {
                // Clearing the flag on every gang first makes the checks in the loops below call
                // ReconfigureGangForJuctionBoxAndSpouts for each gang whose flag is still false
                // when it is reached.
                item.AllreadyReconfigureGangForJuctionBoxAndSpouts = false;
            }
            // Without an exact match, boxes are requested by ElementNumber and filtered per gang.
            // With an exact match, they are requested by ElementSize and every gang receives the
            // whole list unfiltered.
            if (!ExactlyMatchesJunctionBoxWithCurrentFrame())
            {
                // Task.Run moves the call off the UI thread, but .Result still blocks until it
                // completes, and a failure surfaces as an AggregateException.
                dtoJunctionBoxes = Task.Run(() => _webApiClient.GetJunctionBoxes(_currentFrame.ProductLineId, WallType.Unknown, CurrentOrientation.ElementOrientation, _currentFrame.ElementNumber)).Result.ToList();
                foreach (var gangViewModel in SwitchRangeViewModel.Items)
                {
                    // Each gang keeps only boxes built for its switch count: a gang with
                    // SwitchCount 2 gets just the boxes whose SwitchNumber is 2.
                    gangViewModel.JunctionBoxes = dtoJunctionBoxes.Where(junctionBox => junctionBox.SwitchNumber == gangViewModel.SwitchCount)
                        .ToList();
                    if (!gangViewModel.AllreadyReconfigureGangForJuctionBoxAndSpouts)
                    {
                        gangViewModel.ReconfigureGangForJuctionBoxAndSpouts(CurrentOrientation.ElementOrientation, _currentFrame);
                    }
                }
            }
            else
            {
                dtoJunctionBoxes = Task.Run(() => _webApiClient.GetJunctionBoxes(_currentFrame.ProductLineId, WallType.Unknown, CurrentOrientation.ElementOrientation, _currentFrame.ElementSize)).Result.ToList();
                foreach (var gangViewModel in SwitchRangeViewModel.Items)
                {
                    // The same list instance is assigned to every gang here.
                    gangViewModel.JunctionBoxes = dtoJunctionBoxes;
                    if (!gangViewModel.AllreadyReconfigureGangForJuctionBoxAndSpouts)
                    {
                        gangViewModel.ReconfigureGangForJuctionBoxAndSpouts(CurrentOrientation.ElementOrientation, _currentFrame);
                    }
                }
            }
        }

        /// <summary>
        /// A configuration matches only when its insert, its cover types and its mounting plate all
        /// agree with the saved properties. The null checks come before each member access, so
        /// configurations lacking any of these parts are dropped rather than compared.
        /// </summary>
        private List<DTOConfiguration> GetMatchedConfigurationWithInsertAndMountingPlate(List<DTOConfiguration> allConfigurations, CoverProperties coverProperties, InsertProperties insertProperties, MountingPlateProperties mountingPlateProperties)
        {
            var dtoConfigs = allConfigurations
                .Where(x => x.Insert != null && x.Insert.InsertCalculateId == insertProperties.InsertCalculateID && x.Insert.InsertArticleNumber.Equals(insertProperties.ArticleNumber) && x.CoverTypes != null &&
                            x.CoverTypes.Any(coverType => coverType.CoverTypeID == coverProperties.CoverTypeID) &&
                            x.MountingPlate != null && x.MountingPlate.MountingPlateCalculateId == mountingPlateProperties.MountingPlateCalculateID && x.MountingPlate.CrownPlateType == (int)mountingPlateProperties.CrownPlateType &&
                            x.MountingPlate.MountingPlateArticleNumber.Equals(mountingPlateProperties.ArticleNumber))
                .ToList();
            // Only an ambiguous result is narrowed further; an empty or single-entry list is
            // returned unchanged.
            if (dtoConfigs.Count > 1)
            {
                dtoConfigs = FilterByArticleDescription(dtoConfigs, coverProperties);
            }
            return dtoConfigs;
        }

        /// <summary>
        /// The strictest filter: it combines the insert, cover type, mounting plate and floor probe
        /// conditions, so a configuration lacking either the plate or the probe never matches.
        /// </summary>
        private List<DTOConfiguration> GetMatchedConfigurationWithInsertFloorProbeAndMountingPlate(List<DTOConfiguration> allConfigurations, CoverProperties coverProperties, InsertProperties insertProperties, FloorProbeProperties floorProbeProperties, MountingPlateProperties mountingPlateProperties)
        {
            var dtoConfigs = allConfigurations
                .Where(x => x.Insert != null && x.Insert.InsertCalculateId == insertProperties.InsertCalculateID && x.Insert.InsertArticleNumber.Equals(insertProperties.ArticleNumber) && x.CoverTypes != null &&
                            x.CoverTypes.Any(coverType => coverType.CoverTypeID == coverProperties.CoverTypeID) &&
                            x.MountingPlate != null && x.MountingPlate.MountingPlateCalculateId == mountingPlateProperties.MountingPlateCalculateID &&
                            x.MountingPlate.CrownPlateType == (int)mountingPlateProperties.CrownPlateType &&
                            x.MountingPlate.MountingPlateArticleNumber.Equals(mountingPlateProperties.ArticleNumber) &&
                            x.FloorProbe != null && x.FloorProbe.FloorProbeCalculateId == floorProbeProperties.FloorProbeCalculateID &&
                            x.FloorProbe.FloorProbeArticleNumber.Equals(floorProbeProperties.ArticleNumber))
                .ToList();
            if (dtoConfigs.Count > 1)
            {
                dtoConfigs = FilterByArticleDescription(dtoConfigs, coverProperties);
            }
            return dtoConfigs;
        }

        private List<DTOConfiguration> GetMatchedConfigurationWithInserts(List<DTOConfiguration> allConfigurations, CoverProperties coverProperties, InsertProperties insertProperties)
        {
            // Any configuration with the saved insert and a matching cover type id qualifies,
            // whether or not it also carries a mounting plate or floor probe.
            var dtoConfigs = allConfigurations.Where(x => x.Insert != null && x.Insert.InsertCalculateId == insertProperties.InsertCalculateID && x.Insert.InsertArticleNumber.Equals(insertProperties.ArticleNumber) && x.CoverTypes != null && x.CoverTypes.Any(coverType => coverType.CoverTypeID == coverProperties.CoverTypeID)).ToList();
            if (dtoConfigs.Count > 1)
            {
                dtoConfigs = FilterByArticleDescription(dtoConfigs, coverProperties);
            }
            return dtoConfigs;
        }

        private List<DTOConfiguration> GetMatchedConfigurationWithoutInserts(List<DTOConfiguration> allConfigurations, CoverProperties coverProperties)
        {
            // Only the cover type id is checked, so any configuration listing that cover type
            // matches regardless of its other components.
            var dtoConfigs = allConfigurations.Where(x => x.CoverTypes != null && x.CoverTypes.Any(coverType => coverType.CoverTypeID == coverProperties.CoverTypeID)).ToList();
            if (dtoConfigs.Count > 1)
            {
                dtoConfigs = FilterByArticleDescription(dtoConfigs, coverProperties);
            }
            return dtoConfigs;
        }

        /// <summary>
        /// Same as the insert filter plus a floor probe id and article number match; configurations
        /// without a floor probe are excluded.
        /// </summary>
        private List<DTOConfiguration> GetMatchedConfigurationWithInsertAndFloorProbe(List<DTOConfiguration> allConfigurations, CoverProperties coverProperties, InsertProperties insertProperties, FloorProbeProperties floorProbeProperties)
        {
            var dtoConfigs = allConfigurations
                .Where(x => x.Insert != null && x.Insert.InsertCalculateId == insertProperties.InsertCalculateID && x.Insert.InsertArticleNumber.Equals(insertProperties.ArticleNumber) && x.CoverTypes != null &&
                            x.CoverTypes.Any(coverType => coverType.CoverTypeID == coverProperties.CoverTypeID) &&
                            x.FloorProbe != null && x.FloorProbe.FloorProbeCalculateId == floorProbeProperties.FloorProbeCalculateID &&
                            x.FloorProbe.FloorProbeArticleNumber.Equals(floorProbeProperties.ArticleNumber))
                .ToList();
            if (dtoConfigs.Count > 1)
            {
                dtoConfigs = FilterByArticleDescription(dtoConfigs, coverProperties);
            }
            return dtoConfigs;
        }

        private Screen GetRevitScreen()
        {
            // Returns the monitor that contains Revit's main application window, so callers work
            // with the screen Revit is on rather than the primary one.
            return Screen.FromHandle(Autodesk.Windows.ComponentManager.ApplicationWindow);
        }

        private void GroupCoverTypesByDescription(List<DTOCoverType> dtoCoverTypes)
        {

            // Cover types sharing a Description end up in one list under that description as the
            // key.
            var grouped = dtoCoverTypes.GroupBy(ct => ct.Description)
            .ToDictionary(
                group => group.Key,
                group => group.ToList()
            );
            // The dictionary is created once and then cleared and refilled, so the same instance
            // is reused across calls and its keys stay sorted by description.
            GroupedCoverTypes ??= new SortedDictionary<string, List<DTOCoverType>>();
            GroupedCoverTypes.Clear();
            GroupedCoverTypes.AddRange(grouped);
        }
        private bool HasCurrentOrientation(DTOFrame frame)
        {
            // HasFlag passes when all bits of the current orientation are set in the frame's
            // Orientation, so a frame whose value combines several orientations passes for each of
            // them.
            return frame.Orientation.HasFlag(CurrentOrientation.ElementOrientation);
        }

        private void InitCommands()
        {
            PreviewKeyDownCommand = new RelayCommand<object>(PreviewKeyDown);
            OpenWebsiteCommand = new RelayCommand<object>(OpenWebsite);
            // Each command that takes a second delegate uses it as its can-execute predicate,
            // which decides whether the bound control is enabled.
            PlaceCommand = new RelayCommand(Place, CanPlace);
            LoadedCommand = new RelayCommand(OnLoaded);
            // Cancelling only sets DialogResult to false; nothing is placed or saved.
            CancelCommand = new RelayCommand(() => { DialogResult = false; });
            SeriesSelectionChanged = new RelayCommand(SeriesChanged, CanChangeSeries);
            ProgramSelectionChanged = new RelayCommand(ProgramChanged, CanChangeProgram);
            FrameTypeSelectionChanged = new RelayCommand(FrameTypeChanged, CanChangeFrameType);
            CoverTypeSelectionChanged = new RelayCommand(CoverTypeChanged, CanChangeCoverType);
            OrientationSelectionChanged = new RelayCommand(OrientationChanged, CanChangeOrientation);
            NumberOfElementsSelectionChanged = new RelayCommand(NumberOfElementsChanged, CanChangeNumberOfElements);
        }

        private void LoadConfiguration(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            // The flag stays false for the whole load, and the finally block sets it back to true
            // even if a conversion or lookup below throws.
            _isConfigurationDone = false;
            try
            {
                MountingHeight = Convert.ToInt32(switchRangeGroupProperties.MountingHeight);
                // A stored height of 0 is replaced with 1050, but only when the mounting height
                // input is enabled; otherwise 0 is kept.
                if (MountingHeight == 0 && IsMountingHeightEnabled)
                {
                    MountingHeight = 1050;
                }
                Hosted = switchRangeGroupProperties.Hosted;

                // RemoveEvents is called on the old collection before it is replaced; the
                // null-conditional skips this on the first load.
                SwitchRangeViewModel?.RemoveEvents();
                SwitchRangeViewModel = new();

                // Horizontal selects one translation resource, and every other orientation value
                // falls to the default resource.
                var orientationResourceId = switchRangeGroupProperties.FrameProperties.Orientation switch
                {
                    ElementOrientations.Horizontal => 1397882904,
                    _ => 1397882951
                };
                CurrentOrientation = new IFrameOrientation(switchRangeGroupProperties.FrameProperties.Orientation,
                    _translationManager.Get(orientationResourceId, _settingsManager.Language));


                // This call is made last, after MountingHeight, Hosted, the new gang collection
                // and CurrentOrientation have all been set.
                LoadSwitchRangeGroup(switchRangeGroupProperties);
            }
            finally
            {
                _isConfigurationDone = true;
            }
        }

        private void LoadConfigurationsByFunctionAndCoverClassAndInsert(SwitchRangeGroupProperties switchRangeConfiguration)
        {
            // The count is read once, so the loop covers exactly the gangs that exist when it
            // starts.
            var switchcount = SwitchRangeViewModel.Items.Count;
            int index = 0;
            while (index < switchcount)
            {
                var gangViewModel = SwitchRangeViewModel.Items[index];
                // Every gang receives the same configuration list and the currently selected cover
                // types before matching.
                gangViewModel.Configurations = _configurations;
                gangViewModel.CoverTypes = SelectedCoverTypes;

                // Saved gangs are numbered from 0 like the item index, so the gang index selects
                // the function groups for this item.
                var FunctionGroups = switchRangeConfiguration.FunctionGroupProperties.Where(x => x.GangNumber == index).ToList();
                int k;
                // The loop stops at the shorter of the two lists. Saved groups beyond the
                // available function group view models are ignored, and view models without a
                // saved group are left untouched.
                for (k = 0; (k < FunctionGroups.Count) && (k < gangViewModel.FunctionGroupViewModels.Count); k++)
                {
                    FunctionGroupProperties result = FunctionGroups[k];
                    if (result == null)
                    {
                        continue;
                    }
                    // Saved cover data forces the group visible. A group without cover data is
                    // processed only if it was already visible.
                    if (result.CoverProperties != null)
                    {
                        gangViewModel.FunctionGroupViewModels[k].IsVisible = true;
                    }
                    if (!gangViewModel.FunctionGroupViewModels[k].IsVisible)
                    {
                        continue;
                    }

                    SetGangViewModelPosition(gangViewModel.FunctionGroupViewModels[k], result);


                    var coverProperties = result.CoverProperties;
                    var insertProperties = result.InsertProperties;
                    var mountingPlateProperties = result.MountingPlateProperties;
                    var floorProbeProperties = result.FloorProbeProperties;
                    if (coverProperties != null)
                    {
                        // Power is overwritten only by a non-zero value. For example, a saved
                        // power of 0 leaves the previously set Power in place, while 2.5 replaces
                        // it.
                        if (Math.Abs(coverProperties.Power) > double.Epsilon)
                        {
                            Power = coverProperties.Power;
                        }

                        List<DTOConfiguration> configrations;

                        // The branches are checked in order: no insert means a cover-only match,
                        // an insert alone gives the insert match, an insert with a probe but no
                        // plate gives the probe match, an insert with a plate but no probe gives
                        // the plate match, and all three use the combined filter.
                        if (insertProperties == null)
                        {
                            configrations = GetMatchedConfigurationWithoutInserts(gangViewModel.Configurations, coverProperties);
                        }
                        else if (mountingPlateProperties == null && floorProbeProperties == null)
                        {
                            configrations = GetMatchedConfigurationWithInserts(gangViewModel.Configurations, coverProperties, insertProperties);
                        }
                        else if (floorProbeProperties != null && mountingPlateProperties == null)
                        {
                            configrations = GetMatchedConfigurationWithInsertAndFloorProbe(gangViewModel.Configurations, coverProperties, insertProperties, floorProbeProperties);

                        }
                        else if (floorProbeProperties == null)
                        {
                            configrations = GetMatchedConfigurationWithInsertAndMountingPlate(gangViewModel.Configurations, coverProperties, insertProperties, mountingPlateProperties);
                        }
                        else
                        {
                            configrations = GetMatchedConfigurationWithInsertFloorProbeAndMountingPlate(gangViewModel.Configurations, coverProperties, insertProperties, floorProbeProperties, mountingPlateProperties);
                        }
                        // The gang is reconfigured with a configuration only when exactly one
                        // match remains. Both zero and several matches pass null.
                        switch (configrations.Count)
                        {
                            case 0:
                                gangViewModel.FunctionGroupViewModels[k].OnReconfigGang(new ComponentPicturesEventArgs(null));
                                break;
                            case 1:
                                gangViewModel.FunctionGroupViewModels[k].OnReconfigGang(new ComponentPicturesEventArgs(configrations[0]));
                                break;
                            default:
                                gangViewModel.FunctionGroupViewModels[k].OnReconfigGang(new ComponentPicturesEventArgs(null));
                                break;
                        }
                    }
                    else
                    {
                        // A group with no cover properties is also reconfigured with null.
                        gangViewModel.FunctionGroupViewModels[k].OnReconfigGang(new ComponentPicturesEventArgs(null));
                    }
                }

                index++;
            }
        }
    }
}
