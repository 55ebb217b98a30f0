/*
 * Fetches catalog data through _webApiClient and fills the view model's program, frame type,
 * frame, orientation and cover type lists. It then applies a saved switch range's function groups,
 * junction boxes and spouts onto the gang view models in SwitchRangeViewModel.Items. Each web call
 * is awaited synchronously with Task.Run(...).Result, so the calling thread blocks until the
 * response arrives and a failed request surfaces as an AggregateException. The restore methods
 * walk gangs by index and pick function groups whose GangNumber equals that index. LoadSpouts acts
 * only on gangs whose CurrentJunctionBox is set, which LoadJunctionBoxes does, and it reads the
 * product line of _currentFrame.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.AccessLayer;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Logic;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Melvemex.SwitchRangeConfigurator.TransferLayer.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class MainViewModel : BaseViewModel
    {
        /// <summary>
        /// Restores each gang's function groups from saved properties. Every gang gets the shared
        /// _configurations list and SelectedCoverTypes before its groups are matched, so the
        /// filters below search that full configuration list.
        /// </summary>
        private void LoadConfigurationsByGTINAndFunction(SwitchRangeGroupProperties switchRangeConfiguration)
        {
            int numberOfGangs = SwitchRangeViewModel.Items.Count;

            for (int gangNumber = 0; gangNumber < numberOfGangs; gangNumber++)
            {
                GangViewModel gang = SwitchRangeViewModel.Items[gangNumber];
                gang.Configurations = _configurations;
                gang.CoverTypes = SelectedCoverTypes;

                // Null entries drop out here because null?.GangNumber never equals an int. The
                // saved entries for one gang keep their stored order and are paired by position
                // with the gang's function group view models.
                List<FunctionGroupProperties> switchRangeGangConfigurations = [.. switchRangeConfiguration.FunctionGroupProperties.Where(switchRangeFunction => switchRangeFunction?.GangNumber == gangNumber)];

                // The loop stops at the shorter of the two lists: with 3 saved groups and 2 view
                // models only the first 2 are restored, and surplus view models are left
                // untouched.
                for (int functionGroupNumber = 0; functionGroupNumber < switchRangeGangConfigurations.Count && functionGroupNumber < gang.FunctionGroupViewModels.Count; functionGroupNumber++)
                {
                    FunctionGroupProperties? functionGroupProperties = switchRangeGangConfigurations[functionGroupNumber];
                    if (functionGroupProperties != null)
                    {
                        (CoverProperties? coverProperties, InsertProperties? insertProperties, MountingPlateProperties? mountingPlateProperties, FloorProbeProperties? floorProbeProperties) = 
                            (functionGroupProperties.CoverProperties, functionGroupProperties.InsertProperties, functionGroupProperties.MountingPlateProperties, functionGroupProperties.FloorProbeProperties);
                        // A cover makes the group visible; without one the group keeps whatever
                        // visibility it already had, and an invisible group is skipped entirely
                        // below.
                        if (functionGroupProperties.CoverProperties != null)
                        {
                            gang.FunctionGroupViewModels[functionGroupNumber].IsVisible = true;
                        }

                        if (gang.FunctionGroupViewModels[functionGroupNumber].IsVisible)
                        {
                            SetGangViewModelPosition(gang.FunctionGroupViewModels[functionGroupNumber], functionGroupProperties);
                            if (coverProperties != null)
                            {
                                // Power is view model state, so a zero power on this cover keeps
                                // the value set by an earlier group or gang; only a non-zero value
                                // overwrites it.
                                if (Math.Abs(coverProperties.Power) > double.Epsilon)
                                {
                                    Power = coverProperties.Power;
                                }

                                // A configuration matches only when cover type, module
                                // description, module GTIN and power all agree. The power is
                                // compared as an absolute value, so a saved power of -10 finds
                                // configurations with Power 10.
                                List<DTOConfiguration> configurationsFiltered = [.. gang.Configurations.Where(configFilt => configFilt != null && configFilt.CoverTypeId == coverProperties.CoverTypeID && 
                                                                                                            configFilt.Description == coverProperties.ModuleDescription && configFilt.GtinModule == coverProperties.ModuleNumber && 
                                                                                                            configFilt.Power == Math.Abs(Power))];

                                // Fallback for groups whose cover lookup found nothing: match the
                                // mounting plate's enclosure module instead, among configurations
                                // with an empty description and zero power.
                                if (configurationsFiltered.Count == 0 && mountingPlateProperties != null)
                                {
                                    configurationsFiltered = [.. gang.Configurations.Where(configFilt => configFilt != null && mountingPlateProperties.EnclosureModuleNumber != null &&
                                                                                                configFilt.CoverTypeId == mountingPlateProperties.CoverTypeID && configFilt.Description == "" &&
                                                                                                configFilt.GtinModule == mountingPlateProperties.EnclosureModuleNumber && configFilt.Power == 0)];
                                }

                                // Only a unique match is applied. Zero or several matches both
                                // count as unresolved: the gang index is recorded once in
                                // PositionsOfOldWrongInstances and the group is reconfigured with
                                // null.
                                if (configurationsFiltered.Count == 1)
                                {
                                    gang.FunctionGroupViewModels[functionGroupNumber].OnReconfigGang(new ReconfigGangElementEventArgs(configurationsFiltered[0]));
                                }
                                else
                                {
                                    if (PositionsOfOldWrongInstances.All(position => position != gangNumber))
                                    {
                                        PositionsOfOldWrongInstances.Add(gangNumber);
                                    }
                                    gang.FunctionGroupViewModels[functionGroupNumber].OnReconfigGang(new ReconfigGangElementEventArgs(null));
                                }
                            }
                            else
                            {
                                // A visible group without cover properties is also reconfigured
                                // with null.
                                gang.FunctionGroupViewModels[functionGroupNumber].OnReconfigGang(new ReconfigGangElementEventArgs(null));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without a current frame type the grouping receives an empty list; otherwise the cover
        /// types for that frame type are sorted by Description first.
        /// </summary>
        private void LoadCoverTypes()
        {
            List<DTOCoverType> dtoCoverTypes = _currentFrameType == null ? [] : [.. Task.Run(() => _webApiClient.GetCoverTypesByUniqueFrameTypeIdAsync(_currentFrameType.Id)).Result.OrderBy(coverType => coverType.Description)];
            GroupCoverTypesByDescription(dtoCoverTypes);
        }

        private void LoadCurrentFrameImage()
        {
            var content3 = IsFrameSelectionValid ? Task.Run(() => _webApiClient.GetFramePreviewByFrameIdAsync(CurrentFrame.Id)).Result : null;
            // The preview is replaced only when a non-empty stream arrived. An invalid frame
            // selection or an empty response leaves the previous FramePreview in place.
            if(content3?.Stream != null && content3.Stream != Stream.Null)
            {
                FramePreview = ImageHelper.CreateBitmapFromStream(content3.Stream);
            }
        }

        /// <summary>
        /// The _frames list instance is reused and cleared. With no current frame type it ends up
        /// empty, and the view, orientations and current frame stay as they were.
        /// </summary>
        private void LoadFrames(string gtin, int numberOfGangs)
        {
            if (_frames == null)
            {
                _frames = [];
            }
            else
            {
                _frames.Clear();
            }

            if (_currentFrameType != null)
            {
                IEnumerable<DTOFrame> items = Task.Run(() => _webApiClient.GetFramesByFrameTypeIdAsync(_currentFrameType.Id)).Result.OrderBy(dr => dr.ElementNumber);
                _frames.AddRange(items);
                // The default view is taken after the list is filled in ElementNumber order, so
                // the view reflects that order.
                _collectionView = CollectionViewSource.GetDefaultView(_frames);
                LoadOrientations(_frames);

                CurrentFrame = GetCurrentFrame(gtin, numberOfGangs);
                // A frame supporting both orientations defaults to Horizontal; otherwise its own
                // orientation is the fallback.
                ElementOrientations orientationFilter = _currentFrame.Orientation.HasFlag(ElementOrientations.Horizontal | ElementOrientations.Vertical) ? ElementOrientations.Horizontal : _currentFrame.Orientation;
                // The existing orientation is kept when the new frame supports it, else the
                // fallback is chosen. Example: current Vertical with a Horizontal|Vertical frame
                // keeps Vertical, while current Vertical with a Horizontal frame switches to
                // Horizontal.
                CurrentOrientation = _currentFrame.Orientation.HasFlag(CurrentOrientation.ElementOrientation) ? Orientations.SingleOrDefault(item => item.ElementOrientation == CurrentOrientation.ElementOrientation) :
                                     Orientations.SingleOrDefault(item => item.ElementOrientation == orientationFilter);

                // Refresh and the notification make bound controls re-read the frame list.
                Frames.Refresh();
                RaisePropertyChanged(nameof(Frames));
            }
        }

        /// <summary>
        /// Reuses the FrameTypes collection when it exists. It stays empty unless a program is
        /// selected, in which case that program's frame types are added sorted by Description.
        /// </summary>
        private void LoadFrameTypes()
        {
            if(FrameTypes == null)
            {
                FrameTypes = [];
            }
            else
            {
                FrameTypes.Clear();
            }

            if(_currentProgram != null)
            {
                foreach (DTOFrameType? frameType in Task.Run(() => _webApiClient.GetFrameTypesByProgramIdAsync(_currentProgram.Id)).Result.OrderBy(ft => ft.Description).ToList())
                {
                    FrameTypes.Add(frameType);
                }
            }
        }

        /// <summary>
        /// Restores the junction box of each gang that has saved junction box properties, matched
        /// by Normbreite and ElementDepth among the gang's JunctionBoxes. SingleOrDefault throws if
        /// more than one box matches, and no match leaves CurrentJunctionBox unchanged.
        /// </summary>
        private void LoadJunctionBoxes(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            int numberOfGangs = SwitchRangeViewModel.Items.Count;
            for (int gangNumber = 0; gangNumber < numberOfGangs; gangNumber++)
            {
                FunctionGroupProperties? functionGroupProperties = switchRangeGroupProperties.FunctionGroupProperties.FirstOrDefault(functionGroupProp => functionGroupProp?.GangNumber == gangNumber);
                if (functionGroupProperties?.JunctionBoxProperties != null)
                {
                    GangViewModel gang = SwitchRangeViewModel.Items[gangNumber];
                    DTOJunctionBox? junctionBox = gang.JunctionBoxes.SingleOrDefault(junctionBoxFromList => junctionBoxFromList.Normbreite == functionGroupProperties.JunctionBoxProperties.Normbreite && 
                                                                                                            junctionBoxFromList.ElementDepth == functionGroupProperties.JunctionBoxProperties.ElementDepth);
                    if (junctionBox != null)
                    {
                        (gang.CurrentJunctionBox, int positionInSwitchRange) = (new JunctionBoxForGroup(junctionBox, 0, gangNumber), gangNumber);

                        // Moving the loop index skips the gangs the box spans: at gang 1, a box
                        // with ElementNumberIntegralPart 3 sets the index to 3, the loop
                        // increments it to 4, and gangs 2 and 3 get no junction box of their own.
                        positionInSwitchRange += gang.CurrentJunctionBox.ElementNumberIntegralPart - 1;
                        gangNumber = positionInSwitchRange;
                    }
                }
            }
        }

        private void LoadOrientations(IEnumerable<DTOFrame> frames)
        {
            // Each orientation button is visible when any frame carries its flag. A frame marked
            // Horizontal|Vertical shows both, and an empty frame list hides both. Single requires
            // exactly one Orientations entry per orientation.
            IEnumerable<ElementOrientations> orientations = frames.Select(f => f.Orientation).Distinct().OrderBy(o => o);
            Orientations.Single(item => item.ElementOrientation == ElementOrientations.Horizontal).IsVisible = orientations.Any(item => item.HasFlag(ElementOrientations.Horizontal));

            Orientations.Single(item => item.ElementOrientation == ElementOrientations.Vertical).IsVisible = orientations.Any(item => item.HasFlag(ElementOrientations.Vertical));

            RaisePropertyChanged(nameof(Orientations));
        }

        /// <summary>
        /// Same pattern as LoadFrameTypes: the Programs collection is reused, cleared, and filled
        /// with the selected series' programs sorted by Name.
        /// </summary>
        private void LoadPrograms()
        {
            if (Programs == null)
            {
                Programs = [];
            }
            else
            {
                Programs.Clear();
            }

            if(_currentSeries != null)
            {
                foreach (DTOProgram? program in Task.Run(() => _webApiClient.GetProgramsBySeriesIdAsync(_currentSeries.Id)).Result.OrderBy(item => item.Name).ToList())
                {
                    Programs.Add(program);
                }
            }
        }

        /// <summary>
        /// The function group is picked by its GangNumber, as in the other loaders.
        /// </summary>
        private void LoadSpouts(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            // Only gangs with both a restored CurrentJunctionBox and saved junction box properties
            // get spouts, so LoadJunctionBoxes has to run first.
            int numberOfGangs = SwitchRangeViewModel.Items.Count;

            for (int gangNumber = 0; gangNumber < numberOfGangs; gangNumber++)
            {
                FunctionGroupProperties? functionGroupProperties = switchRangeGroupProperties.FunctionGroupProperties.FirstOrDefault(functionGroupProp => functionGroupProp?.GangNumber == gangNumber);
                if (functionGroupProperties != null)
                {
                    GangViewModel gang = SwitchRangeViewModel.Items[gangNumber];
                    if(gang.CurrentJunctionBox != null && functionGroupProperties.JunctionBoxProperties != null)
                    {
                        foreach (SpoutProperties? extrusion in functionGroupProperties.JunctionBoxProperties.Spouts)
                        {
                            // Each saved spout is matched to every possible extrusion position
                            // whose value equals its ExtrusionNumber, and the position key's
                            // prefix picks the slot in gang.Extrusions.
                            foreach (KeyValuePair<string, int?> possibleExtrusions in gang.PossibleExtrusionValues)
                            {
                                if(extrusion.ExtrusionNumber == possibleExtrusions.Value)
                                {
                                    // Slots are 0 for Left, 1 for Top, 2 for Right and 3 for
                                    // Bottom. The Left test runs first, so a key starting with
                                    // Left goes to slot 0 regardless of what follows.
                                    if(possibleExtrusions.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // The spout comes from the current frame's product line
                                        // catalog by length, orientation and depth. No catalog
                                        // match writes null into the slot, and more than one match
                                        // throws.
                                        gang.Extrusions[0].CurrentSpout = SpoutCatalog.GetSpouts(_currentFrame.ProductLineId).SingleOrDefault(ext => ext.ExtrusionLength == extrusion.ExtrusionLength && 
                                                                                                          ext.ExtrusionOrientation == extrusion.ExtrusionOrientation && 
                                                                                                          ext.ExtrusionDepth == extrusion.ExtrusionDepth);
                                    }
                                    else if (string.Equals(possibleExtrusions.Key, "TopRight", StringComparison.OrdinalIgnoreCase) || possibleExtrusions.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // "TopRight" also starts with Top, so it lands in slot 1
                                        // before the Right test is reached.
                                        gang.Extrusions[1].CurrentSpout = SpoutCatalog.GetSpouts(_currentFrame.ProductLineId).SingleOrDefault(ext => ext.ExtrusionLength == extrusion.ExtrusionLength && 
                                                                                                         ext.ExtrusionOrientation == extrusion.ExtrusionOrientation && 
                                                                                                         ext.ExtrusionDepth == extrusion.ExtrusionDepth);
                                    }
                                    else if (possibleExtrusions.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                                    {
                                        gang.Extrusions[2].CurrentSpout = SpoutCatalog.GetSpouts(_currentFrame.ProductLineId).SingleOrDefault(ext => ext.ExtrusionLength == extrusion.ExtrusionLength && 
                                                                                                         ext.ExtrusionOrientation == extrusion.ExtrusionOrientation && 
                                                                                                         ext.ExtrusionDepth == extrusion.ExtrusionDepth);
                                    }
                                    else if (possibleExtrusions.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                                    {
                                        gang.Extrusions[3].CurrentSpout = SpoutCatalog.GetSpouts(_currentFrame.ProductLineId).SingleOrDefault(ext => ext.ExtrusionLength == extrusion.ExtrusionLength && 
                                                                                                         ext.ExtrusionOrientation == extrusion.ExtrusionOrientation && 
                                                                                                         ext.ExtrusionDepth == extrusion.ExtrusionDepth);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
