/*
 * Keeps the main view model's gangs in step with the chosen frame, turns the current gang state
 * into placement properties, decides when commands may run and reloads configurations from the web
 * API. AdjustElementCount and RemoveEvents attach and detach the same five gang handlers, so gangs
 * never receive or fire them after removal. Power is shared state: OnCoverFunctionPropertyChanged
 * sets it, and BuildFunctionGroupProperties hands it to a single socket cover. Most checks and
 * reloads depend on _isConfigurationDone, _currentFrame and _selectedCoverTypes.
 * GetConfigurationsAndConfigureGangs refreshes _configurations before ConfigureGangs rebuilds
 * every gang from it.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Extensions;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Settings;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Extensions;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Utilities;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Windows;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.Shared.Resources;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <inheritdoc/>
    public partial class MainViewModel : BaseViewModel
    {
        #region Methods

        /// <summary>
        /// Called whenever a cover function changes.
        /// </summary>
        public void OnCoverFunctionPropertyChanged(object sender, EventArgs e)
        {
            // IsPowerEnabled is re-raised before the early return, so the view refreshes it even
            // while configuration is still loading.
            RaisePropertyChanged(nameof(IsPowerEnabled));

            // Until configuration is done, Power keeps whatever value it has; the defaults below
            // are only applied afterwards.
            if (!_isConfigurationDone)
            {
                return;
            }

            // The checks run in priority order and each one returns. A Perilex socket in any gang
            // wins over a two-phase one, so a range holding both gets 600.
            if (SwitchRangeViewModel.Items.Any(m => m.HasSocketPerilex))
            {
                Power = 600;
                return;
            }

            if (SwitchRangeViewModel.Items.Any(m => m.HasSocketPerilexTwoPhases))
            {
                Power = 1000;
                return;
            }

            // Power is a floating value, so anything within 0.01 of zero counts as unset and gets
            // the default 200. A value the user typed is left alone.
            if (IsPowerEnabled && Math.Abs(Power) < 0.01)
            {
                Power = 200;
                return;
            }

            // If power is not enabled, any leftover value is cleared to 0. If it is enabled and
            // non-zero, nothing changes.
            if (!IsPowerEnabled)
            {
                Power = 0;
            }
        }

        /// <summary>
        /// Removes the events.
        /// </summary>
        public void RemoveEvents()
        {
            // These are the same five handlers that AdjustElementCount attaches. Each gang is
            // detached from this view model before its own events are released.
            foreach (GangViewModel element in SwitchRangeViewModel.Items)
            {
                element.CoverFunctionChanged -= OnCoverFunctionPropertyChanged;
                element.JunctionBoxChanged -= OnJunctionBoxChanged;
                element.ClearJunctionBox -= OnClearJunctionBox;
                element.ValidateJunctionBox -= OnValidateJunctionBox;
                element.ShowErrorMessageElementDepth -= OnShowErrorMessageElementDepth;

                element.RemoveEvents();
            }

            SwitchRangeViewModel.RemoveEvents();

            HamburgerMenuViewModel.SignedOut -= OnSignOut;
            HamburgerMenuViewModel.LocalizationToolTipChanged -= OnSettingsLocalizationChanged;
            HamburgerMenuViewModel.LanguageToolTipChanged -= OnSettingsLanguageChanged;

            // Hamburger menu handlers are removed before the news service is released, so no
            // sign-out or localization callback arrives during teardown.
            HamburgerMenuViewModel.ReleaseNewsService();
        }

        /// <summary>
        /// Adjusts the element count.
        /// </summary>
        /// <param name="elementNumber">The element number.</param>
        /// <param name="frameProductLineId">The frame product line identifier.</param>
        private void AdjustElementCount(int elementNumber, int frameProductLineId)
        {
            // An element number of 0 is treated as two gangs. For example, 0 gives two gangs and 3
            // gives three.
            var elementCount = elementNumber == 0 ? 2 : elementNumber;

            // New gangs are only ever appended. Position is the zero-based index the gang will
            // get, e.g. 0 and 1 when growing from empty to two. Gangs that are already there keep
            // their product line and orientation.
            while (SwitchRangeViewModel.Items.Count < elementCount)
            {
                var newElement = new GangViewModel(frameProductLineId)
                {
                    Orientation = CurrentOrientation.ElementOrientation,
                    Position = SwitchRangeViewModel.Items.Count
                };

                newElement.CoverFunctionChanged += OnCoverFunctionPropertyChanged;
                newElement.JunctionBoxChanged += OnJunctionBoxChanged;
                newElement.ClearJunctionBox += OnClearJunctionBox;
                newElement.ValidateJunctionBox += OnValidateJunctionBox;
                newElement.ShowErrorMessageElementDepth += OnShowErrorMessageElementDepth;
                SwitchRangeViewModel.Items.Add(newElement);
            }

            // Gangs are removed from the end, so going from 3 to 1 drops index 2 and then index 1.
            // Each one is detached before it is removed, so the view model stops reacting to it.
            while (SwitchRangeViewModel.Items.Count > elementCount)
            {
                var element = SwitchRangeViewModel.Items[SwitchRangeViewModel.Items.Count - 1];

                element.CoverFunctionChanged -= OnCoverFunctionPropertyChanged;
                element.JunctionBoxChanged -= OnJunctionBoxChanged;
                element.ClearJunctionBox -= OnClearJunctionBox;
                element.ValidateJunctionBox -= OnValidateJunctionBox;
                element.ShowErrorMessageElementDepth -= OnShowErrorMessageElementDepth;

                element.RemoveEvents();

                SwitchRangeViewModel.Items.RemoveAt(SwitchRangeViewModel.Items.Count - 1);
            }
        }

        /// <summary>
        /// Builds the function group properties.
        /// </summary>
        /// <param name="gangViewModel">The gang view model.</param>
        /// <param name="isPowerSet">Whether the power has already been assigned to a socket cover.</param>
        private List<FunctionGroupProperties> BuildFunctionGroupProperties(GangViewModel gangViewModel, ref bool isPowerSet)
        {
            // Builds one FunctionGroupProperties per visible function group of the gang. The
            // isPowerSet flag is passed by ref so the caller can carry it across gangs, and only
            // the first socket cover found gets Power.
            var functionGroupProperties = new List<FunctionGroupProperties>(gangViewModel.FunctionGroupViewModels.Count);

            JunctionBoxProperties jbProperties = null;
            // Junction box properties are built once per gang, and that same instance goes into
            // every function group of the gang.
            if (gangViewModel.CurrentJunctionBox != null)
            {
                var spoutProperties = new List<SpoutProperties>(4);

                // Only extrusions that have a spout selected contribute spout properties.
                // BuildSpoutProperties relies on this check.
                foreach (var extrusionViewModel in gangViewModel.Extrusions)
                {
                    if (extrusionViewModel.CurrentSpout != null)
                    {
                        spoutProperties.Add(BuildSpoutProperties(extrusionViewModel));
                    }
                }

                var junctionBox = gangViewModel.CurrentJunctionBox.DTO;

                // A hosted placement uses the face-based family and any other placement uses the
                // non-hosted one. If the family is null, the null-conditional leaves fileName
                // null.
                var fileName = _hosted ? junctionBox.FamilyFaceBased : junctionBox.FamilyNotHosted;
                fileName = Path.GetFileNameWithoutExtension(fileName)?.GetBusinessSymbol(_settingsManager.Localization);

                var orientation = SwitchRangeViewModel.KeepHorizontalOrientation
                    ? ElementOrientations.Horizontal
                    : CurrentOrientation.ElementOrientation;

                jbProperties = new JunctionBoxProperties(junctionBox, fileName, _hosted)
                { Spouts = spoutProperties, Orientation = orientation };
            }

            // The frame's mounting plate is only a fallback. A mounting plate from the function
            // group's own configuration takes its place further down.
            var mountingPlate = gangViewModel.CurrentFrame.MountingPlate;

            MountingPlateProperties mpProperties = null;
            if (mountingPlate != null)
            {
                mpProperties = new MountingPlateProperties(mountingPlate) { IsMappedWithFrame = true };
            }

            // Hidden function groups are left out. Indexes such as i == 0 and i - 1 below count
            // only visible groups.
            var functionGroups = gangViewModel.FunctionGroupViewModels.Where(item => item.IsVisible).ToList();
            for (var i = 0; i < functionGroups.Count; i++)
            {
                var functionGroupViewModel = functionGroups[i];

                var coverProperties = functionGroupViewModel.CurrentConfiguration?.Cover;
                var functionProperties = functionGroupViewModel.CurrentConfiguration?.Function;
                var insertProperties = functionGroupViewModel.CurrentConfiguration?.Insert;
                var coverTypeProperties = functionGroupViewModel.CurrentCoverType;
                var mountingPlateProperties = functionGroupViewModel.CurrentConfiguration?.MountingPlate;
                var floorProbeProperties = functionGroupViewModel.CurrentConfiguration?.FloorProbe;

                var fpProperties = floorProbeProperties != null
                    ? new FloorProbeProperties(floorProbeProperties)
                    : null;

                var exactlyMatchesWithCurrentFrame = false;
                var exactlyMatchesWithCurrentFrameLastElement = false;
                var skipPlacingMountingPlate = false;

                // The first visible group never skips anything. For later groups, the frame checks
                // look at every visible group, and all of them must be configured.
                if (i != 0)
                {
                    // When every group fits the gang width, both exact-match flags stay false and
                    // no mounting plate is skipped.
                    var matches = functionGroups.All(item => item.HasConfiguration &&
                    FrameSizeHelper.MatchesGangWidth(CurrentFrame.GangWidth,
                        item.CurrentConfiguration.Cover.Width, item.CurrentConfiguration.Insert?.Width ?? decimal.Zero, item.CurrentConfiguration.Insert?.Position ?? Positions.None));

                    exactlyMatchesWithCurrentFrame = !matches && functionGroups.All(item => item.HasConfiguration &&
                        FrameSizeHelper.ExactlyMatchesFrame(item.CurrentConfiguration.Cover.Width,
                        item.CurrentConfiguration.Insert?.Width ?? decimal.Zero, item.CurrentConfiguration.Insert?.Position ?? Positions.None));

                    exactlyMatchesWithCurrentFrameLastElement = !matches && functionGroups.All(item => item.HasConfiguration &&
                        FrameSizeHelper.ExactlyMatchesFrameLastElement(CurrentFrame.GangWidth, item.CurrentConfiguration.Cover.Width,
                        item.CurrentConfiguration.Insert?.Width ?? decimal.Zero));

                    // When the widths do not fit, the mounting plate is skipped after a previous
                    // group that has no function. Convert.ToBoolean turns a null result from a
                    // missing configuration into false.
                    if (!matches)
                    {
                        var previusFunctionGroup = functionGroups[i - 1];
                        skipPlacingMountingPlate = Convert.ToBoolean(previusFunctionGroup.CurrentConfiguration?.Function.Function.HasFlag(Functions.NoFunction));
                    }
                }

                MountingPlateProperties mountingPlateProps = null;
                if (mountingPlateProperties != null)
                {
                    mountingPlateProps = new MountingPlateProperties(mountingPlateProperties) { SkipPlaceInstance = skipPlacingMountingPlate };
                }

                CoverProperties coverProps = null;
                if (coverProperties != null)
                {
                    // Only the first socket cover gets Power, and the flag then stays true. For
                    // example, with sockets in two gangs, the first gets Power and the second gets
                    // 0.
                    if (functionProperties.Category.FunctionCategory.Equals(FunctionCategory.Socket) && !isPowerSet)
                    {
                        coverProps = new CoverProperties(coverProperties, coverTypeProperties?.Description, coverTypeProperties?.Material, exactlyMatchesWithCurrentFrameLastElement, Power, functionProperties);
                        isPowerSet = true;
                    }
                    else
                    {
                        coverProps = new CoverProperties(coverProperties, coverTypeProperties?.Description, coverTypeProperties?.Material, exactlyMatchesWithCurrentFrameLastElement, 0, functionProperties);
                    }

                    // Cover and insert are skipped when the groups exactly match the frame, which
                    // only happens when they do not fit the gang width.
                    coverProps.SkipPlaceInstance = exactlyMatchesWithCurrentFrame;
                    coverProps.CoverTypeColour = functionGroupViewModel.CurrentConfiguration.CoverTypeColour;
                    coverProps.IdentificationDescription = functionGroupViewModel.CurrentConfiguration.IdentificationDescription;
                    coverProps.ModuleDescription = functionGroupViewModel.CurrentConfiguration.Description;
                    coverProps.ModuleNumber = functionGroupViewModel.CurrentConfiguration.GtinModule;

                    // The group's possible position replaces the stored position only when the
                    // cover's position flags contain it.
                    if (coverProperties.Position.HasFlag(functionGroupViewModel.PossiblePosition))
                    {
                        coverProps.Position = (int)functionGroupViewModel.PossiblePosition;
                    }

                    // The blind cover flags combine. A first group with no function marks Left; in
                    // a two-group gang whose second group has no function, the first group also
                    // marks Right.
                    if (i == 0 && functionProperties.Function.HasFlag(Functions.NoFunction))
                    {
                        coverProps.BlindCoverVisibility |= BlindCoverPositions.Left;
                    }

                    if (i == 0 && functionGroups.Count == 2 && Convert.ToBoolean(functionGroups[i + 1].CurrentConfiguration?.Function.Function.HasFlag(Functions.NoFunction)))
                    {
                        coverProps.BlindCoverVisibility |= BlindCoverPositions.Right;
                    }
                }

                InsertProperties insertProps = null;
                if (insertProperties != null)
                {
                    insertProps = new InsertProperties(insertProperties) { SkipPlaceInstance = exactlyMatchesWithCurrentFrame };

                    if (insertProperties.Position.HasFlag(functionGroupViewModel.PossiblePosition))
                    {
                        insertProps.Position = (int)functionGroupViewModel.PossiblePosition;
                    }
                }

                // The group's own mounting plate takes precedence, and the frame's plate fills in
                // when the group has none.
                var functionGroupProps = new FunctionGroupProperties(coverProps, insertProps, jbProperties, mountingPlateProps ?? mpProperties, fpProperties)
                {
                    RowPosition = functionGroupViewModel.Row,
                    ColumnPosition = functionGroupViewModel.Column,
                    ColumnSpan = functionGroupViewModel.ColumnSpan,
                    RowSpan = functionGroupViewModel.RowSpan
                };
                functionGroupProperties.Add(functionGroupProps);
            }

            return functionGroupProperties;
        }

        /// <summary>
        /// Builds the spout properties.
        /// </summary>
        /// <param name="spoutViewModel">The spout view model.</param>
        private SpoutProperties BuildSpoutProperties(SpoutViewModel spoutViewModel)
        {
            // CurrentSpout must not be null. BuildFunctionGroupProperties only calls this for
            // extrusions that have a spout.
            var spoutProperties = new SpoutProperties(spoutViewModel.CurrentSpout, spoutViewModel.CurrentSpout.Family.GetBusinessSymbol(_settingsManager.Localization))
            { ExtrusionNumber = spoutViewModel.ExtrusionPosition };

            return spoutProperties;
        }

        /// <summary>
        /// Checks whether it is allowed to change cover type.
        /// </summary>
        private bool CanChangeCoverType()
        {
            // Each change check below needs configuration to be done and at least one option to
            // choose from, so an empty list disables the command.
            return _isConfigurationDone && GroupedCoverTypes.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to change frame type.
        /// </summary>
        private bool CanChangeFrameType()
        {
            return _isConfigurationDone && FrameTypes.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to change number of elements.
        /// </summary>
        private bool CanChangeNumberOfElements()
        {
            return _isConfigurationDone && _frames.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to change orientation.
        /// </summary>
        private bool CanChangeOrientation()
        {
            return _isConfigurationDone && Orientations.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to change program.
        /// </summary>
        private bool CanChangeProgram()
        {
            return _isConfigurationDone && Programs.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to change series.
        /// </summary>
        private bool CanChangeSeries()
        {
            return _isConfigurationDone && Series.Any();
        }

        /// <summary>
        /// Checks whether it is allowed to place.
        /// </summary>
        private bool CanPlace()
        {
            // Placing needs three things: no shadow-box frame with an empty gang, no gang with a
            // junction box, and a non-zero mounting height whenever mounting height is enabled.
            // Height 0 with mounting height enabled blocks placing.
            return !(SwitchRangeViewModel.Items.Any(item => item.HasEmptyConfiguration) &&
                    _currentFrame.FamilyName.IsShadowBox()) &&
                !SwitchRangeViewModel.Items.Any(item => item.HasJunctionBox) &&
                (MountingHeight != 0 || !IsMountingHeightEnabled);
        }

        /// <summary>
        /// Changes the content.
        /// </summary>
        private void ChangeContent()
        {
            // The spout cache is cleared first so the reload below does not reuse spouts from the
            // previous content.
            SettingsCache.ClearSpoutCache();

            // Power is reset before the empty configuration loads; IsPowerEnabled is raised
            // afterwards so the view sees the new state.
            Power = 0;
            var switchRangeGroupProps = SwitchRangeGroupProperties.Empty;
            LoadConfiguration(switchRangeGroupProps);
            Frames.Refresh();

            RaisePropertyChanged(nameof(IsPowerEnabled));
        }

        /// <summary>
        /// Called on component dispatcher thread idle.
        /// </summary>
        private void ComponentDispatcher_ThreadIdle(object sender, EventArgs e)
        {
            // The handler unsubscribes itself first, so this runs only on the first idle moment of
            // the dispatcher.
            ComponentDispatcher.ThreadIdle -= ComponentDispatcher_ThreadIdle;

            if (IsFirstApplicationRun)
            {
                HamburgerMenuViewModel.HandleDialogResult(true);
            }

            HamburgerMenuViewModel.UpdateCommunicationChannelDate();
        }

        /// <summary>
        /// Configures the gangs.
        /// </summary>
        private void ConfigureGangs()
        {
            // The group properties are taken from the gangs' current state before the
            // configurations are reloaded into them.
            var switchRangeGroupProps = BuildSwitchRangeGroupProperties();
            LoadConfigurationsByFunctionAndCoverClassAndInsert(switchRangeGroupProps);

            // Orientation and menus are applied to every gang after loading, so each menu is built
            // from the freshly loaded configurations.
            foreach (var gang in SwitchRangeViewModel.Items)
            {
                gang.Orientation = CurrentOrientation.ElementOrientation;
                gang.BuildMenu();
            }
        }

        /// <summary>
        /// Called when cover type changed.
        /// </summary>
        private void CoverTypeChanged()
        {
            GetConfigurationsAndConfigureGangs();
        }

        /// <summary>
        /// Checks whether current frame exactly match with junction box.
        /// </summary>
        private bool ExactlyMatchesJunctionBoxWithCurrentFrame()
        {
            // The remainder is the fractional part of ElementSize. For example, 2.5 gives 0.5 and
            // the result is true, while 2 gives 0 and the result is false. Without a current frame
            // the remainder is null, which is not equal to zero, so the result is true.
            decimal? remainder = _currentFrame?.ElementSize % 1;
            return !(remainder == decimal.Zero);
        }

        /// <summary>
        /// Filters the switch range configurations by article description.
        /// </summary>
        /// <param name="configurations">The configurations.</param>
        /// <param name="coverProperties">The cover properties.</param>
        private List<DTOConfiguration> FilterByArticleDescription(List<DTOConfiguration> configurations, CoverProperties coverProperties)
        {
            // cSpell:disable
            var result = configurations.Where(item => (
                                                    (!string.IsNullOrWhiteSpace(coverProperties.SwitchArticleDescription) &&
                                                     ((item.Function.Function.HasFlag(Functions.ArtificialAnimalTrainer) && item.Function.Function.HasFlag(Functions.Push)) ||
                                                      ((item.Function.Function.HasFlag(Functions.ArtificialAnimalTrainer) || item.Function.Function.HasFlag(Functions.Power)) &&
                                                       item.Function.Function.HasFlag(Functions.Push))) &&
                                                     item.CoverTypeColour.Equals(coverProperties.SwitchArticleDescription, StringComparison.OrdinalIgnoreCase)
                                                       )
                                                     || (string.IsNullOrWhiteSpace(coverProperties.SwitchArticleDescription) &&
                                                         item.CoverTypeColour.Equals(coverProperties.CoverTypeColour, StringComparison.OrdinalIgnoreCase))
                                                     || (string.IsNullOrWhiteSpace(coverProperties.CoverTypeColour) &&
                                                         item.IdentificationDescription.SplitAndTrim(new[] { ';' }).Last().EndsWith(coverProperties.IdentificationDescription, StringComparison.OrdinalIgnoreCase))
                                                   )).ToList();
            // cSpell:enable

            return result;
        }

        /// <summary>
        /// Forces close main window.
        /// </summary>
        private void ForceCloseMainWindow()
        {
            // ErrorOccurred is set before DialogResult so the error state is already in place when
            // the dialog result closes the window.
            ErrorOccurred = true;
            DialogResult = false;
        }

        /// <summary>
        /// Called when frame type changed.
        /// </summary>
        private void FrameTypeChanged()
        {
            // Cover types are loaded and selected before the frames are reloaded. The frame reload
            // keeps the current frame's GTIN and element number, so _currentFrame must be set.
            LoadCoverTypes();
            SelectCoverTypes();
            LoadFrames(_currentFrame.GTIN, _currentFrame.ElementNumber);
        }

        /// <summary>
        /// Gets the configurations and configure gangs.
        /// </summary>
        private void GetConfigurationsAndConfigureGangs()
        {
            // With no frame or no selected cover types, the configurations are emptied and the
            // gangs are still rebuilt, so they show nothing rather than stale data.
            if (_currentFrame == null || !_selectedCoverTypes.Any())
            {
                _configurations = new List<DTOConfiguration>(0);
                ConfigureGangs();
                return;
            }

            // Configurations are only fetched when a selected cover type belongs to the current
            // frame's type and the frame supports the current orientation. Otherwise
            // _configurations and the gangs keep their previous state.
            if (_selectedCoverTypes.Any(item => item.FrameTypeId == _currentFrame.FrameTypeId) && HasCurrentOrientation(_currentFrame))
            {
                // Task.Run plus .Result blocks the caller until the request completes. Any failure
                // surfaces as an AggregateException.
                _configurations = Task.Run(() => _webApiClient.GetConfigurationsAsync(
                    _currentFrame.Id, _selectedCoverTypes.Select(item => item.Id).ToList(), CurrentOrientation.ElementOrientation)).Result.ToList();
                ConfigureGangs();
            }
        }

        /// <summary>
        /// Gets the current frame.
        /// </summary>
        /// <param name="gtin">The GTIN.</param>
        /// <param name="elementNumber">The element number.</param>
        private DTOFrame GetCurrentFrame(string gtin, int elementNumber)
        {
            DTOFrame frame;
            if (_frames.Any())
            {
                // Fallback order: exact element number, then GTIN, then the current frame's
                // element number, then a two-gang frame, then the first frame. SingleOrDefault
                // throws if two frames share the requested element number.
                frame = _frames.SingleOrDefault(item => item.ElementNumber == elementNumber);
                frame ??= _frames.FirstOrDefault(item => item.GTIN == gtin);
                // This fallback reads _currentFrame.ElementNumber and matches nothing when there
                // is no current frame.
                frame ??= _frames.FirstOrDefault(item => item.ElementNumber == _currentFrame?.ElementNumber);
                frame ??= _frames.FirstOrDefault(item => item.ElementNumber == 2);
                frame ??= _frames.First();
            }
            else
            {
                // With no frames at all, a horizontal two-gang placeholder frame is returned, so
                // callers always get a non-null frame.
                frame = new DTOFrame { Orientation = ElementOrientations.Horizontal, ElementNumber = 2, FamilyName = ResourceStrings.Get(6232) };
            }

            return frame;
        }
        #endregion Methods
    }
}
