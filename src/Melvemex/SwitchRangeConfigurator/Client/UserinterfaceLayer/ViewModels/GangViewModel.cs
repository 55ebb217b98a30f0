/*
 * Models one gang of a frame: up to two function groups on a two-column grid, an optional junction
 * box and four spout slots placed around that box. The constructor resolves the settings and
 * translation services, builds the four spout slots and their menus, creates a visible full-width
 * left group and a hidden right group, and subscribes to their events. When a group raises
 * ReconfigurationGang, OnReconfigGang decides whether the chosen cover fills the whole gang or
 * splits it, then resizes or hides the other group and refilters its menus through ConfigMenus.
 * Assigning CurrentJunctionBox refreshes menu check marks, recomputes spout positions, passes a
 * multi-element box on to the next gang through JunctionBoxChanged, and checks element depths.
 * CurrentFrame is dereferenced without a null check by the layout and spout code, so it has to be
 * set before a group reconfigures or a junction box is chosen.
 */
#region Using Directives

using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.SFDC;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers;
using Melvemex.SwitchRangeConfigurator.Client.DependencyInjection;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.Shared.EventArguments;
using Melvemex.SwitchRangeConfigurator.Shared.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using Melvemex.Apps.Localization.UserInterfaceLayer;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

#endregion

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    ///     Represents the Gang View Model.
    /// </summary>
    public class GangViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Selects which spouts KeyValueProvider returns for the spout menus and the optional spout
        /// lookup. The constructor rejects values below 1.
        /// </summary>
        private readonly int _frameProductLineId;
        /// <summary>
        /// Supplies the UI language for every translated menu title.
        /// </summary>
        private readonly ISettingManager _settingsManager;
        private readonly ITranslationManager _translationManager;
        /// <summary>
        /// The unfiltered list of configurations. The Configurations setter hands it to each group,
        /// and ConfigMenus later replaces a group's list with a filtered subset of it.
        /// </summary>
        private List<DTOConfiguration> _configurations;
        private List<DTOCoverType> _coverTypes;
        /// <summary>
        /// Backing field of CurrentJunctionBox. Internal code reads it directly so that the
        /// setter's side effects do not run.
        /// </summary>
        private JunctionBoxForGroup _currentJunctionBox;
        private bool _hasJunctionBox;
        private ElementOrientations _orientation;
        /// <summary>
        /// True only while JunctionBoxCommand assigns a box. SpoutsConfiguration therefore presets
        /// optional spouts only when the user picks a box from the menu, not when a box is passed
        /// on or re-laid-out.
        /// </summary>
        private bool _setOptionalSpout;

        #endregion

        #region Constructors

        /// <summary>
        ///     Number of switches in the gang: its visible function groups that hold a configuration.
        /// </summary>
        public int SwitchCount => FunctionGroupViewModels.Count(item => item.IsVisible && item.HasConfiguration);

        /// <summary>
        ///     Initializes new instance of the "GangViewModel" class.
        /// </summary>
        /// <param name="frameProductLineId"></param>
        public GangViewModel(int frameProductLineId)
        {
            // Both services are resolved before the argument check, because BuildSpoutMenus
            // further down needs the translation manager and the product line id.
            _settingsManager = DependencyResolver.Instance.Resolve<ISettingManager>(ConstSystemName.SettingName);
            _translationManager = DependencyResolver.Instance.Resolve<ITranslationManager>(ConstSystemName.SettingName);

            _orientation = ElementOrientations.Horizontal;

            // Product line ids start at 1. Zero or a negative id is rejected before any spout
            // lookup uses it.
            if (frameProductLineId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(frameProductLineId));
            }

            _frameProductLineId = frameProductLineId;

            // Starts as an empty list rather than null, so ConfigMenus can filter it before a
            // caller assigns real configurations.
            _configurations = new List<DTOConfiguration>(0);

            JunctionBoxes = new List<DTOJunctionBox>();

            // Four spout slots, indexed by the side group that fills them. Index 0 is for the Left
            // keys, 1 for the Top keys, 2 for the Right keys and 3 for the Bottom key. The
            // horizontal and vertical layouts map these slots onto different physical sides.
            Extrusions = new List<SpoutViewModel>
            {
                new(),
                new(),
                new(),
                new()
            };

            // Nine named positions around the junction box. SetPosibleExtrusionNumbers numbers
            // them, and a null value means the position does not exist on this element of the box.
            // They start at 0 until a box is laid out.
            PossibleExtrusionValues = new Dictionary<string, int?>(9)
            {
                { "Top", 0 },
                { "RightTop", 0 },
                { "Right", 0 },
                { "RightBottom", 0 },
                { "Bottom", 0 },
                { "LeftBottom", 0 },
                { "Left", 0 },
                { "TopLeft", 0 },
                { "TopRight", 0 }
            };

            // Must run after Extrusions and _frameProductLineId are assigned, because it builds
            // one menu per slot from the product line's spouts.
            BuildSpoutMenus();

            // The left group starts visible and spans both columns. The right group starts at
            // column 1 but hidden, so a fresh gang shows one full-width group.
            FunctionGroupViewModels = new ObservableCollection<FunctionGroupViewModel>
            {
                new()
                {
                    Row = 0,
                    Column = 0,
                    RowSpan = 2,
                    ColumnSpan = 2,
                    IsVisible = true,
                    PossiblePosition = Positions.Left
                },

                new()
                {
                    Row = 0,
                    Column = 1,
                    RowSpan = 2,
                    ColumnSpan = 2,
                    IsVisible = false,
                    PossiblePosition = Positions.Right
                }
            };

            // The same three handlers are detached in RemoveEvents. While they stay attached, each
            // group keeps a reference to this view model.
            foreach (FunctionGroupViewModel functionGroupViewModel in FunctionGroupViewModels)
            {
                functionGroupViewModel.ValidateElementDepths += OnValidateElementDepths;
                functionGroupViewModel.FunctionChanged += OnCoverFunctionChanged;
                functionGroupViewModel.ReconfigurationGang += OnReconfigGang;
            }
        }

        #endregion

        #region Properties

        internal bool AllreadyReconfigureGangForJuctionBoxAndSpouts { get; set; }

        /// <summary>
        ///     Gets or sets the configurations.
        /// </summary>
        public List<DTOConfiguration> Configurations
        {
            get => _configurations;
            set
            {
                // Every group, hidden ones included, receives the same list reference. ConfigMenus
                // may later give a group its own filtered copy.
                _configurations = value;
                foreach (FunctionGroupViewModel functionGroupViewModel in FunctionGroupViewModels)
                {
                    functionGroupViewModel.Configurations = _configurations;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the cover types.
        /// </summary>
        public List<DTOCoverType> CoverTypes
        {
            get => _coverTypes;
            set
            {
                // Pushes the same cover type list reference to all groups.
                _coverTypes = value;
                foreach (FunctionGroupViewModel functionGroupViewModel in FunctionGroupViewModels)
                {
                    functionGroupViewModel.CoverTypes = _coverTypes;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the current frame.
        /// </summary>
        public DTOFrame CurrentFrame { get; set; }

        /// <summary>
        ///     Gets or sets the current junction box.
        /// </summary>
        public JunctionBoxForGroup CurrentJunctionBox
        {
            get => _currentJunctionBox;
            set
            {
                // A box with the same DTO id and the same element index counts as unchanged. Null
                // to null also returns here, so no events are raised.
                if (_currentJunctionBox?.DTO.Id == value?.DTO.Id &&
                    _currentJunctionBox?.PositionInJunctionBox == value?.PositionInJunctionBox)
                {
                    return;
                }

                // When one box replaces another, the old box is announced through ClearJunctionBox
                // first. Assigning null does not raise it here, which is why
                // ClearJunctionBoxAction raises it itself before clearing.
                if (_currentJunctionBox != null && value != null)
                {
                    OnClearJunctionBox(_currentJunctionBox);
                }

                _currentJunctionBox = value;
                RaisePropertyChanged(nameof(CurrentJunctionBox));
                HasJunctionBox = _currentJunctionBox != null;

                // Only visible groups get their junction box check marks refreshed.
                var enabledFunctionGroupViewModels = FunctionGroupViewModels.Where(item => item.IsVisible);

                foreach (FunctionGroupViewModel enabledFunctionGroupViewModel in enabledFunctionGroupViewModels)
                {
                    CheckSelectedItemFromMenu(enabledFunctionGroupViewModel);
                }

                if (_currentJunctionBox != null)
                {
                    // Lays the spouts out using the gang's stored Orientation.
                    SpoutsConfiguration(Orientation);

                    // If the box spans more elements than the one it occupies here, a follower is
                    // built for the next gang (Position + 1) at the next element index. For
                    // example, with ElementNumberIntegralPart 3 and PositionInJunctionBox 0, a box
                    // at index 1 is announced. At index 2, nothing more is raised.
                    if (_currentJunctionBox.PositionInJunctionBox + 1 < _currentJunctionBox.ElementNumberIntegralPart)
                    {
                        var nextJunctionBox =
                            new JunctionBoxForGroup(_currentJunctionBox.DTO,
                                _currentJunctionBox.PositionInJunctionBox + 1, Position + 1);

                        OnJunctionBoxChanged(nextJunctionBox);
                    }

                    // Validation is requested only from the gang that holds the box's first
                    // element, not from the gangs it was passed on to.
                    if (_currentJunctionBox.PositionInJunctionBox == 0)
                    {
                        OnValidateJunctionBox(value);
                    }
                }
                else
                {
                    // With no box, all side flags are cleared first, so ResetCurrentSpouts then
                    // drops every slot's selected spout.
                    ResetSpoutsConfiguration();
                    ResetCurrentSpouts();
                }

                // All visible groups are checked, but at most one error event is raised, however
                // many of them fail.
                var elementDepths = true;
                var validatedFunctionGroupViewModels = FunctionGroupViewModels.Where(item => item.IsVisible);
                foreach (FunctionGroupViewModel validatedFunctionGroupViewModel in validatedFunctionGroupViewModels)
                {
                    elementDepths &= IsValidateElementDepths(validatedFunctionGroupViewModel);
                }

                if (!elementDepths)
                {
                    OnShowErrorMessageElementDepth();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the extrusions.
        /// </summary>
        public List<SpoutViewModel> Extrusions { get; set; }

        /// <summary>
        ///     Gets a list of function group view models.
        /// </summary>
        public ObservableCollection<FunctionGroupViewModel> FunctionGroupViewModels { get; }

        /// <summary>
        ///     Gets a value indicating whether exists empty configuration.
        /// </summary>
        public bool HasEmptyConfiguration
        {
            get { return FunctionGroupViewModels.Any(item => item.IsVisible && !item.HasConfiguration); }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this object has junction box.
        /// </summary>
        public bool HasJunctionBox
        {
            get => _hasJunctionBox;
            set
            {
                _hasJunctionBox = value;
                RaisePropertyChanged(nameof(HasJunctionBox));
            }
        }

        /// <summary>
        ///     Gets a value indicating whether "(Socket)" item is selected at least in the one group.
        /// </summary>
        public bool HasSocketPerilex
        {
            get { return FunctionGroupViewModels.Any(item => item.IsVisible && item.HasSocketPerilex); }
        }

        /// <summary>
        ///     Gets a value indicating whether "(Socket)" item is selected at least in the one group.
        /// </summary>
        public bool HasSocketPerilexTwoPhases
        {
            get { return FunctionGroupViewModels.Any(item => item.IsVisible && item.HasSocketPerilexTwoPhases); }
        }

        /// <summary>
        ///     Gets a value indicating whether "(Socket)" item is selected at least in the one group.
        /// </summary>
        public bool IsSocket
        {
            get { return FunctionGroupViewModels.Any(item => item.IsVisible && item.IsSocket); }
        }

        /// <summary>
        ///     Gets or sets the junction boxes.
        /// </summary>
        public List<DTOJunctionBox> JunctionBoxes { get; set; }

        /// <summary>
        ///     Represents the property "Orientation".
        /// </summary>
        public ElementOrientations Orientation
        {
            // Only stores the value and notifies. Spouts are not re-laid-out here;
            // ReconfigureGangForJuctionBoxAndSpouts does that with an explicit orientation.
            get => _orientation;
            set
            {
                if (_orientation != value)
                {
                    _orientation = value;
                    RaisePropertyChanged(nameof(Orientation));
                }
            }
        }

        /// <summary>
        ///     Gets or sets the position.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        ///     Gets the possible extrusion values.
        /// </summary>
        public Dictionary<string, int?> PossibleExtrusionValues { get; }

        #endregion

        #region Methods

        /// <summary>
        ///     Builds a menu.
        /// </summary>
        public void BuildMenu()
        {
            // A single junction box menu instance is built and attached to every group, hidden
            // ones included. It is not built at all when no junction boxes are loaded.
            SubmenuViewModel junctionBoxMenu = null;

            if (JunctionBoxes.Any())
            {
                junctionBoxMenu = BuildJunctionBoxMenu();
            }

            foreach (FunctionGroupViewModel functionGroupViewModel in FunctionGroupViewModels)
            {
                functionGroupViewModel.BuildConfigurationMenus();

                if (JunctionBoxes.Any())
                {
                    functionGroupViewModel.AddJunctionBoxMenus(junctionBoxMenu);
                }
            }
        }

        public event EventHandler<JunctionBoxForGroup> ClearJunctionBox;

        public event EventHandler CoverFunctionChanged;

        public event EventHandler<JunctionBoxForGroup> JunctionBoxChanged;

        /// <summary>
        ///     Reconfigure gang parameters of junction box and spouts.
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="currentFrame"></param>
        public void ReconfigureGangForJuctionBoxAndSpouts(ElementOrientations orientation, DTOFrame currentFrame)
        {
            // Decides whether the current box still fits the gang after a frame or orientation
            // change. Without a box, nothing is reset.
            var reconfigure = false;

            if (_currentJunctionBox != null)
            {
                // Resets if the box does not support the new orientation flag, or if the
                // orientation differs from the gang's stored one. Orientation itself is not
                // updated by this method.
                reconfigure = !_currentJunctionBox.DTO.Orientation.HasFlag(orientation) || Orientation != orientation;
                // Compares the elements the box still needs from its current index with the frame
                // elements left from this gang. Box ElementNumber 3 at index 0 needs 3; a frame of
                // 4 at Position 2 leaves 2, so 3 > 2 and the box is reset.
                reconfigure |= _currentJunctionBox.DTO.ElementNumber - _currentJunctionBox.PositionInJunctionBox >
                               currentFrame.ElementNumber - Position;

                // A fractional frame element size must pair with a fractional box element count
                // (0.01 tolerance). For example, frame size 1.5 with box count 2 mismatches and
                // resets.
                var currentSize = currentFrame.ElementSize % 1 != 0;
                var newJunctionBoxSize = Math.Abs(_currentJunctionBox.DTO.ElementNumber % 1) > 0.01;

                reconfigure |= currentSize != newJunctionBoxSize;
            }

            if (reconfigure)
            {
                // The box may survive this call (it is only re-announced to the next gang), so it
                // is tested again below before the spouts are re-laid-out.
                ResetCurrentJunctionBox();
            }

            if (_currentJunctionBox != null)
            {
                SpoutsConfiguration(orientation);
            }
        }

        /// <summary>
        /// Detaches the handlers added in the constructor. Call it before this view model is
        /// discarded, otherwise the groups keep it alive and keep notifying it.
        /// </summary>
        public void RemoveEvents()
        {
            foreach (FunctionGroupViewModel functionGroupViewModel in FunctionGroupViewModels)
            {
                functionGroupViewModel.ValidateElementDepths -= OnValidateElementDepths;
                functionGroupViewModel.FunctionChanged -= OnCoverFunctionChanged;
                functionGroupViewModel.ReconfigurationGang -= OnReconfigGang;
            }
        }

        public event EventHandler ShowErrorMessageElementDepth;

        public event EventHandler<JunctionBoxForGroup> ValidateJunctionBox;

        /// <summary>
        ///     Raises the "ClearJunctionBox" event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnClearJunctionBox(JunctionBoxForGroup e)
        {
            ClearJunctionBox?.Invoke(this, e);
        }

        /// <summary>
        ///     Raises the "JunctionBoxChanged" event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnJunctionBoxChanged(JunctionBoxForGroup e)
        {
            JunctionBoxChanged?.Invoke(this, e);
        }

        /// <summary>
        ///     Raises the "ValidateJunctionBox" event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValidateJunctionBox(JunctionBoxForGroup e)
        {
            ValidateJunctionBox?.Invoke(this, e);
        }

        /// <summary>
        ///     Builds the junction box menu.
        /// </summary>
        /// <returns></returns>
        private SubmenuViewModel BuildJunctionBoxMenu()
        {
            // Used to build the pack URI of each menu item's icon.
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;

            // One submenu per wall type key, titled with that key translated into the current
            // language.
            var groupsByWallTypeKeyName = JunctionBoxes.GroupBy(item => item.WallTypeKey).ToList();
            var submenuItems = new List<SubmenuViewModel>(groupsByWallTypeKeyName.Count);

            foreach (var group in groupsByWallTypeKeyName)
            {
                var submenu = new SubmenuViewModel
                {
                    Title = _translationManager.Get(group.Key, _settingsManager.Language)
                };

                var submenuItemViewModels = new List<SubmenuViewModel>(group.ToList().Count);
                foreach (var item in group.ToList())
                {
                    // Each item's command captures its own DTO id. Clicking it assigns the box at
                    // element index 0 to this gang.
                    var submenuItem = new JunctionBoxMenuItemViewModel
                    {
                        Title = item.ArticleType,
                        JunctionBoxId = item.Id,
                        Icon = GetImage(item.Image, assemblyName),
                        Command = new DelegateCommand(() => { JunctionBoxCommand(item.Id); })
                    };

                    submenuItemViewModels.Add(submenuItem);
                }

                submenu.SubmenuItems = submenuItemViewModels;
                submenuItems.Add(submenu);

                // Checks the item whose id matches the current box. The wall type submenu is
                // marked selected if any of its items is.
                submenu.SubmenuItems.OfType<JunctionBoxMenuItemViewModel>().ToList()
                    .ForEach(item => item.IsSelected = item.JunctionBoxId == _currentJunctionBox?.DTO.Id);

                submenu.IsSelected = submenu.SubmenuItems.Any(item => item.IsSelected);
            }

            // The separator and the clear item get the two highest priorities, MaxValue - 1 and
            // MaxValue, above every wall type submenu.
            var separatorItem = new JunctionBoxMenuItemViewModel
            {
                IsSeparator = true,
                Priority = int.MaxValue - 1
            };

            submenuItems.Add(separatorItem);

            // Can execute only while a box is set. It uses the same translation key as the spout
            // menus' clear item.
            var clearMenuItem = new JunctionBoxMenuItemViewModel
            {
                Command = new DelegateCommand(ClearJunctionBoxAction, CanExecuteClearJunctionBox),
                Title = _translationManager.Get(1397882969, _settingsManager.Language),
                IsCheckable = false,
                Priority = int.MaxValue
            };

            submenuItems.Add(clearMenuItem);

            return new SubmenuViewModel
            {
                Title = _translationManager.Get(KeyValueProvider.JunctionBoxCategory.KeyName,
                    _settingsManager.Language),
                Priority = KeyValueProvider.JunctionBoxCategory.Priority,
                SubmenuItems = submenuItems
            };
        }

        /// <summary>
        ///     Builds the spout menus.
        /// </summary>
        private void BuildSpoutMenus()
        {
            // Spouts with a GTIN form the first block and spouts without one the second. The
            // provider is queried separately for each block.
            var firstPart = KeyValueProvider.GetSpouts(_frameProductLineId).Where(item =>
                !string.IsNullOrWhiteSpace(item.GTIN)
                ).ToList();

            var lastPart = KeyValueProvider.GetSpouts(_frameProductLineId).Where(item =>
                string.IsNullOrWhiteSpace(item.GTIN)
                ).ToList();

            // Each slot gets its own item list. The commands capture that slot, so a selection
            // changes only that slot's CurrentSpout.
            foreach (SpoutViewModel extrusion in Extrusions)
            {
                var submenuItems = new List<SpoutMenuItemViewModel>();

                // priority is not advanced in the first loop, so every GTIN spout gets 0. The
                // separator then gets 1 and GTIN-less spouts get 2, 3, and so on.
                var priority = 0;

                foreach (var spout in firstPart)
                {
                    var submenuItem = new SpoutMenuItemViewModel
                    {
                        SpoutId = spout.Id,
                        Title = spout.ArticleType,
                        IsCheckable = true,
                        Command = new DelegateCommand(() => { extrusion.CurrentSpout = spout; }),
                        Priority = priority
                    };

                    submenuItem.IsSelected = extrusion.CurrentSpout?.Id == spout.Id;
                    submenuItems.Add(submenuItem);
                }

                var separatorItem = new SpoutMenuItemViewModel
                {
                    IsSeparator = true,
                    Priority = ++priority
                };
                submenuItems.Add(separatorItem);

                foreach (var spout in lastPart)
                {
                    var submenuItem = new SpoutMenuItemViewModel
                    {
                        SpoutId = spout.Id,
                        Title = spout.ArticleType,
                        IsCheckable = true,
                        Command = new DelegateCommand(() => { extrusion.CurrentSpout = spout; }),
                        Priority = ++priority
                    };

                    submenuItem.IsSelected = extrusion.CurrentSpout?.Id == spout.Id;
                    submenuItems.Add(submenuItem);
                }

                // The separator between the blocks is always added, even when the first block is
                // empty. The second separator appears only when GTIN-less spouts exist.
                if (lastPart.Count != 0)
                {
                    separatorItem = new SpoutMenuItemViewModel
                    {
                        IsSeparator = true,
                        Priority = int.MaxValue - 1
                    };

                    submenuItems.Add(separatorItem);
                }

                // The last entry, at priority MaxValue, clears the slot's spout.
                var submenuItemViewModel = new SpoutMenuItemViewModel
                {
                    Title = _translationManager.Get(1397882969, _settingsManager.Language),
                    IsCheckable = false,
                    Priority = int.MaxValue,
                    Command = new DelegateCommand(() => { extrusion.CurrentSpout = null; })
                };

                submenuItems.Add(submenuItemViewModel);

                extrusion.SpoutMenuItemViewModels = submenuItems;
            }
        }

        /// <summary>
        ///     Determines whether the clear junction box command can be executed.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteClearJunctionBox()
        {
            return CurrentJunctionBox != null;
        }

        /// <summary>
        /// The gang can split if any of the three CoverHelper rules accepts the configuration at
        /// the given position. It needs CurrentFrame for the gang width.
        /// </summary>
        private bool CanSplitTheGang(DTOConfiguration dtoConfiguration, Positions posiblePosition)
        {
            return CoverHelper.IsInWallCoverString(dtoConfiguration, posiblePosition) ||
                   CoverHelper.CanCoverSplitTheGang(dtoConfiguration, posiblePosition, CurrentFrame.GangWidth) ||
                   CoverHelper.CanInsertSplitTheGang(dtoConfiguration, posiblePosition, CurrentFrame.GangWidth);
        }

        /// <summary>
        ///     Checks the selected menu item from the menu.
        /// </summary>
        private void CheckSelectedItemFromMenu(FunctionGroupViewModel functionGroupViewModel)
        {
            // Treats the last category as the junction box menu and re-checks its items against
            // the current box id. Entries without a child list are skipped.
            if (functionGroupViewModel.CategoryViewModels.Any())
            {
                foreach (SubmenuViewModel submenu in functionGroupViewModel.CategoryViewModels.Last().SubmenuItems)
                {
                    if (submenu.SubmenuItems != null)
                    {
                        submenu.SubmenuItems.OfType<JunctionBoxMenuItemViewModel>().ToList().ForEach(item =>
                        {
                            item.IsSelected = item.JunctionBoxId == _currentJunctionBox?.DTO.Id;
                        });

                        submenu.IsSelected = submenu.SubmenuItems.Any(item => item.IsSelected);
                    }
                }
            }
        }

        /// <summary>
        ///     Clears the junction box.
        /// </summary>
        private void ClearJunctionBoxAction()
        {
            // Raised explicitly because the CurrentJunctionBox setter raises ClearJunctionBox only
            // when a non-null box replaces another.
            OnClearJunctionBox(_currentJunctionBox);
            CurrentJunctionBox = null;
        }

        /// <summary>
        ///     Collapses all other groups.
        /// </summary>
        /// <param name="functionGroupViewModel">Function group view model.</param>
        private void CollapseAllOtherGroups(FunctionGroupViewModel functionGroupViewModel)
        {
            // Every visible group in another cell loses its configuration and is hidden. The query
            // is materialised first because its predicate reads IsVisible, which the loop changes.
            foreach (FunctionGroupViewModel item in FunctionGroupViewModels.Where(item =>
                         (item.Column != functionGroupViewModel.Column || item.Row != functionGroupViewModel.Row) &&
                         item.IsVisible).ToList())
            {
                item.CurrentConfiguration = null;
                item.IsVisible = false;
            }
        }

        private void ConfigMenus(FunctionGroupViewModel functionGroupViewModel, DTOConfiguration configuration)
        {
            // Filters what this group's menu offers, based on the given configuration. With no
            // configuration or a full-width one, the group gets the whole list. If no branch
            // matches, the group keeps its previous list.
            if (configuration == null ||
                CoverHelper.IsInTwoColumsString(configuration, CurrentFrame.GangWidth, CurrentFrame.FamilyName))
            {
                functionGroupViewModel.Configurations = _configurations;
            }
            else if (CoverHelper.CanCoverSplitTheGang(configuration, CurrentFrame.GangWidth))
            {
                // The cover splits the gang, so the group is offered only configurations that can
                // split it from this group's side.
                functionGroupViewModel.Configurations = _configurations.Where(item =>
                    CoverHelper.CanCoverSplitTheGang(item, functionGroupViewModel.PossiblePosition,
                        CurrentFrame.GangWidth)).ToList();
            }
            else if (CoverHelper.IsInTwoColumsString(CurrentFrame.GangWidth, configuration.Cover.Width,
                         configuration.Insert?.Width ?? 0m))
            {
                // The widths put it into a two-column layout, so the list is filtered by insert
                // and cover width for this side.
                functionGroupViewModel.Configurations = CoverHelper.FilterByInsertWithCoverWidth(_configurations,
                    functionGroupViewModel.PossiblePosition, configuration.Insert, CurrentFrame.GangWidth);
            }
            else if (CoverHelper.CanInsertSplitTheGang(configuration.Cover.Width, configuration.Insert?.Width ?? 0m,
                         configuration.Insert?.Position ?? Positions.None))
            {
                // The insert splits the gang, so only covers wider or narrower than this one are
                // kept, as the helper decides.
                functionGroupViewModel.Configurations =
                    CoverHelper.FilterByDifferenceWideString(_configurations, configuration.Cover);

                // Without an insert, the left side evaluates to null, which also differs from 0,
                // so the insert filter runs in that case too.
                if (configuration?.Insert?.PossibleInsertsGTIN.Count != 0)
                {
                    List<DTOConfiguration>
                        tempProductOptions = functionGroupViewModel.Configurations;
                    functionGroupViewModel.Configurations =
                        CoverHelper.FilterByInsert(tempProductOptions, configuration);
                }
            }

            // Menus are rebuilt after filtering, and a fresh junction box menu is appended,
            // because BuildConfigurationMenus rebuilds the group's categories.
            functionGroupViewModel.BuildConfigurationMenus();

            if (JunctionBoxes.Any())
            {
                SubmenuViewModel junctionBoxMenu = BuildJunctionBoxMenu();
                functionGroupViewModel.AddJunctionBoxMenus(junctionBoxMenu);
            }
        }

        /// <summary>
        ///     Configures the full gang.
        /// </summary>
        /// <param name="dtoConfiguration"></param>
        private void ConfigureFullGang(DTOConfiguration dtoConfiguration)
        {
            // Takes the visible group at the top-left cell, marks it Full and widens it to both
            // columns. The configuration may be null, which leaves an empty full-width group
            // offering the whole list.
            FunctionGroupViewModel left = GetFunctionGroupByPosition(0, 0);
            left.PossiblePosition = Positions.Full;

            ConfigureFunctionGroupViewModel(left, 2, dtoConfiguration);

            left.CurrentConfiguration = dtoConfiguration;
            CollapseAllOtherGroups(left);
        }

        /// <summary>
        ///     Configures the function group view model.
        /// </summary>
        /// <param name="functionGroupViewModel"></param>
        /// <param name="columnSpan"></param>
        /// <param name="configuration"></param>
        private void ConfigureFunctionGroupViewModel(FunctionGroupViewModel functionGroupViewModel, int columnSpan,
            DTOConfiguration configuration)
        {
            // Makes the group visible and two rows high. Only the column span varies.
            functionGroupViewModel.ColumnSpan = columnSpan;
            functionGroupViewModel.RowSpan = 2;
            functionGroupViewModel.IsVisible = true;
            ConfigMenus(functionGroupViewModel, configuration);
        }

        /// <summary>
        /// Columns equal twice the element size, truncated by the cast: size 0.5 gives 1, and 1.0
        /// gives 2. Covers that split the gang, or fit two columns by width, use the cover size. An
        /// insert split uses the insert size, or 1 when there is no insert. All other cases keep 2.
        /// </summary>
        private int GetColumnSpan(DTOConfiguration configuration)
        {
            int columnSpan = 2;

            if (CoverHelper.CanCoverSplitTheGang(configuration, CurrentFrame.GangWidth))
            {
                columnSpan = (int)(2 * configuration.Cover.ElementSize);
            }
            else if (CoverHelper.IsInTwoColumsString(CurrentFrame.GangWidth, configuration.Cover.Width,
                         configuration.Insert?.Width ?? 0m))
            {
                columnSpan = (int)(2 * configuration.Cover.ElementSize);
            }
            else if (CoverHelper.CanInsertSplitTheGang(configuration.Cover.Width, configuration.Insert?.Width ?? 0m,
                         configuration.Insert?.Position ?? Positions.None))
            {
                double insertElementSize = configuration.Insert?.ElementSize ?? 1d;
                columnSpan = (int)(2 * insertElementSize);
            }
            else if (CoverHelper.IsInTwoColumsString(configuration, CurrentFrame.GangWidth,
                         CurrentFrame.FamilyName))
            {
                columnSpan = 2;
            }

            return columnSpan;
        }

        /// <summary>
        /// Picks the spout whose Series matches the current box's Series, ignoring case.
        /// SingleOrDefault returns null when none matches and throws when several do.
        /// </summary>
        private DTOSpout GetCurrentOptionalSpout()
        {
            return KeyValueProvider
                .GetSpouts(_frameProductLineId).SingleOrDefault(item => string.Equals(item.Series,
                    CurrentJunctionBox.DTO.Series, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        ///     Gets the function group by position.
        /// </summary>
        /// <param name="row">Row.</param>
        /// <param name="column">Column.</param>
        private FunctionGroupViewModel GetFunctionGroupByPosition(int row, int column)
        {
            // Only visible groups match, so a hidden group at that cell yields null.
            return FunctionGroupViewModels.ToList().FirstOrDefault(item =>
                item.Row == row && item.Column == column && item.IsVisible);
        }

        /// <summary>
        /// Returns null when no embedded resource exists for the image, so the menu item shows no
        /// icon.
        /// </summary>
        private string GetImage(string imageName, string assemblyName)
        {
            if (!AssemblyInfo.DoesManifestResourceNameExist($"ALResources.Image{imageName}"))
            {
                return null;
            }

            return "/" + assemblyName + ";component/ALResources/ResourceImage" + "/" + imageName;
        }

        /// <summary>
        /// For each numbered position that is listed as fixed or as an extrusion, this turns on the
        /// matching slot's side. TopLeft counts as a Top key because it starts with "Top". Left
        /// sides apply only to the gang at Position 0, and Right sides only to the frame's last
        /// gang (ElementNumber - Position == 1).
        /// </summary>
        private void HorizontalSpoutsConfiguration(int[] fixPositions, int[] extrusions,
            List<int> optionalPositions)
        {
            foreach (KeyValuePair<string, int?> possibleExtrusionValue in PossibleExtrusionValues)
            {
                // A fixed position both marks the slot IsFix and activates its side. Any number of
                // several keys sharing a slot can set it.
                if (fixPositions.Any(item => item == possibleExtrusionValue.Value))
                {
                    if (possibleExtrusionValue.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[0].IsFix = Extrusions[0].Left = Position == 0;
                    }
                    else if (string.Equals(possibleExtrusionValue.Key, "TopRight",
                                 StringComparison.OrdinalIgnoreCase) ||
                             possibleExtrusionValue.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[1].IsFix = Extrusions[1].Top = true;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[2].IsFix = Extrusions[2].Right = CurrentFrame.ElementNumber - Position == 1;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[3].IsFix = Extrusions[3].Bottom = true;
                    }
                }

                // Extrusion positions activate the side without marking it fixed, then record the
                // position number on the slot. Every key matches one of the four prefixes, so
                // extrusionNumber is always set by a branch.
                if (extrusions.Any(item => item == possibleExtrusionValue.Value))
                {
                    var extrusionNumber = 0;

                    if (possibleExtrusionValue.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 0;
                        Extrusions[extrusionNumber].Left = Position == 0;
                    }
                    else if (string.Equals(possibleExtrusionValue.Key, "TopRight",
                                 StringComparison.OrdinalIgnoreCase) ||
                             possibleExtrusionValue.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 1;
                        Extrusions[extrusionNumber].Top = true;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 2;
                        Extrusions[extrusionNumber].Right = CurrentFrame.ElementNumber - Position == 1;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 3;
                        Extrusions[extrusionNumber].Bottom = true;
                    }

                    SetExtrusionPosition(extrusionNumber, possibleExtrusionValue.Value, optionalPositions);
                }
            }
        }

        /// <summary>
        /// The insert's depth, or the cover's depth when there is no insert, must not exceed the
        /// box depth. For example, 40 against 35 fails. A group with no configuration, or a gang
        /// with no box, counts as valid.
        /// </summary>
        private bool IsValidateElementDepths(FunctionGroupViewModel functionGroupViewModel)
        {
            var valid = true;
            if (functionGroupViewModel.CurrentConfiguration != null && CurrentJunctionBox != null)
            {
                valid = (functionGroupViewModel.CurrentConfiguration.Insert?.ElementDepth ??
                         functionGroupViewModel.CurrentConfiguration.Cover.ElementDepth) <=
                        CurrentJunctionBox.DTO.ElementDepth;
            }

            return valid;
        }

        /// <summary>
        /// The flag brackets the assignment so that only this path presets optional spouts. The new
        /// box starts at element index 0 in this gang.
        /// </summary>
        private void JunctionBoxCommand(int junctionBoxId)
        {
            _setOptionalSpout = true;
            CurrentJunctionBox =
                new JunctionBoxForGroup(JunctionBoxes.SingleOrDefault(jb => jb.Id == junctionBoxId), 0, Position);
            _setOptionalSpout = false;
        }

        private void OnCoverFunctionChanged(object sender, EventArgs e)
        {
            // Re-raises a group's function change with the gang as sender.
            CoverFunctionChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs when a group's configuration changes and re-lays-out the gang around it.
        /// </summary>
        private void OnReconfigGang(object sender, ReconfigGangEventArgs e)
        {
            var fgvm = sender as FunctionGroupViewModel;
            // A full-width group is demoted to Left before the new layout is chosen, so it can
            // take part in a split again.
            if (fgvm.PossiblePosition.HasFlag(Positions.Full))
            {
                fgvm.PossiblePosition = Positions.Left;
            }

            // With the configuration removed, the gang returns to a single empty full-width group
            // once no group holds a configuration. Otherwise the remaining groups get their menus
            // refiltered, since their filters depend on their own configurations.
            if (e.Configuration == null)
            {
                fgvm.CurrentConfiguration = null;

                if (FunctionGroupViewModels.All(item => !item.HasConfiguration))
                {
                    ConfigureFullGang(e.Configuration);
                }
                else
                {
                    var enabledWithConfigurationFunctionGroupViewModels = (FunctionGroupViewModels
                        .Where(item => item.HasConfiguration && item.IsVisible)).ToList();

                    foreach (FunctionGroupViewModel enabledWithConfigurationFunctionGroupViewModel in
                             enabledWithConfigurationFunctionGroupViewModels)
                    {
                        ConfigMenus(enabledWithConfigurationFunctionGroupViewModel,
                            enabledWithConfigurationFunctionGroupViewModel.CurrentConfiguration);
                    }
                }
            }
            else
            {
                // A configuration that needs both columns takes the whole gang and hides the other
                // group.
                if (CoverHelper.IsInTwoColumsString(e.Configuration, CurrentFrame.GangWidth, CurrentFrame.FamilyName))
                {
                    ConfigureFullGang(e.Configuration);
                    return;
                }

                // If the sender's own side allows a split, the sender keeps the configuration and
                // the other group gets the remaining columns.
                if (CanSplitTheGang(e.Configuration, fgvm.PossiblePosition))
                {
                    SplitGang(fgvm, e.Configuration);
                    return;
                }

                // Otherwise the configuration goes to the first group whose side is included in
                // the cover's Position flags. If no group qualifies, nothing changes.
                FunctionGroupViewModel possiblePosition = FunctionGroupViewModels.FirstOrDefault(item =>
                    (e.Configuration.Cover.Position).HasFlag(item.PossiblePosition));

                if (possiblePosition != null)
                {
                    SplitGang(possiblePosition, e.Configuration);
                }
            }
        }

        private void OnShowErrorMessageElementDepth()
        {
            ShowErrorMessageElementDepth?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Depth check requested by a single group after its own configuration changed.
        /// </summary>
        private void OnValidateElementDepths(object sender, EventArgs e)
        {
            var functionGroupViewModel = sender as FunctionGroupViewModel;
            if (!IsValidateElementDepths(functionGroupViewModel))
            {
                OnShowErrorMessageElementDepth();
            }
        }

        /// <summary>
        ///     Resets the current junction box.
        /// </summary>
        private void ResetCurrentJunctionBox()
        {
            // If the box's GTIN is no longer among JunctionBoxes (matched case-insensitively), the
            // box is cleared through the setter. SingleOrDefault throws if two boxes share a GTIN.
            if (
                JunctionBoxes.SingleOrDefault(item => string.Equals(item.GTIN, _currentJunctionBox?.DTO.GTIN,
                    StringComparison.OrdinalIgnoreCase)) == null)
            {
                CurrentJunctionBox = null;
            }
            else if (_currentJunctionBox.PositionInJunctionBox + 1 < _currentJunctionBox.ElementNumberIntegralPart)
            {
                var nextJunctionBox =
                    new JunctionBoxForGroup(_currentJunctionBox.DTO,
                        _currentJunctionBox.PositionInJunctionBox + 1, Position + 1);
                OnJunctionBoxChanged(nextJunctionBox);
            }
        }

        /// <summary>
        ///     Resets the current spouts.
        /// </summary>
        private void ResetCurrentSpouts()
        {
            // A slot with no active side cannot hold a spout, so its selection is dropped. Slots
            // with an active side keep theirs.
            foreach (SpoutViewModel extrusion in Extrusions)
            {
                if (!extrusion.Left && !extrusion.Top && !extrusion.Right && !extrusion.Bottom)
                {
                    extrusion.CurrentSpout = null;
                }
            }
        }

        /// <summary>
        ///     Resets the spouts configuration.
        /// </summary>
        private void ResetSpoutsConfiguration()
        {
            // Clears exactly the two sides each slot can use, one per orientation: slot 0
            // Left/Bottom, slot 1 Top/Left, slot 2 Right/Top, slot 3 Bottom/Right. Fixed state and
            // positions are cleared as well.
            Extrusions[0].Left = false;
            Extrusions[0].Bottom = false;
            Extrusions[0].IsFix = false;
            Extrusions[0].ExtrusionPosition = 0;

            Extrusions[1].Top = false;
            Extrusions[1].Left = false;
            Extrusions[1].IsFix = false;
            Extrusions[1].ExtrusionPosition = 0;

            Extrusions[2].Right = false;
            Extrusions[2].Top = false;
            Extrusions[2].IsFix = false;
            Extrusions[2].ExtrusionPosition = 0;

            Extrusions[3].Bottom = false;
            Extrusions[3].Right = false;
            Extrusions[3].IsFix = false;
            Extrusions[3].ExtrusionPosition = 0;
        }

        /// <summary>
        /// For each named position in the optional list, puts the spout whose series matches the
        /// box into the slot for that key's side group.
        /// </summary>
        private void SetDefaultOptionalSpout(List<int> optionalPositions)
        {
            foreach (KeyValuePair<string, int?> possibleExtrusionValue in PossibleExtrusionValues)
            {
                if (optionalPositions.Any(item => item == possibleExtrusionValue.Value))
                {
                    if (possibleExtrusionValue.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[0].CurrentSpout = GetCurrentOptionalSpout();
                    }
                    else if (string.Equals(possibleExtrusionValue.Key, "TopRight",
                                 StringComparison.OrdinalIgnoreCase) ||
                             possibleExtrusionValue.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[1].CurrentSpout = GetCurrentOptionalSpout();
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[2].CurrentSpout = GetCurrentOptionalSpout();
                    }
                    else
                    {
                        if (possibleExtrusionValue.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                        {
                            Extrusions[3].CurrentSpout = GetCurrentOptionalSpout();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records a position on a slot only when the slot is not fixed, has no position yet and
        /// the value is not null. An optional position always overwrites. The cast is safe because
        /// null never equals an optional value.
        /// </summary>
        private void SetExtrusionPosition(int extrusionNumber, int? extrusionPosition, List<int> optionalPositions)
        {
            var isOptional = optionalPositions.Any(item => item == extrusionPosition);

            if (((!Extrusions[extrusionNumber].IsFix) &&
                 Extrusions[extrusionNumber].ExtrusionPosition == 0 && extrusionPosition != null) || isOptional)
            {
                Extrusions[extrusionNumber].ExtrusionPosition = (int)extrusionPosition;
            }
        }

        /// <summary>
        /// Numbers the positions around the box, starting at Top and running round through Right
        /// and Bottom. Side positions exist only on the end elements.
        /// </summary>
        private void SetPosibleExtrusionNumbers()
        {
            if (_currentJunctionBox == null || CurrentFrame.ElementNumber == 0)
            {
                return;
            }

            // currentPosition is 1-based: the box's element index + 1. totalPositions is the box's
            // whole element count.
            int currentPosition = _currentJunctionBox.PositionInJunctionBox + 1;

            int totalPositions = _currentJunctionBox.ElementNumberIntegralPart;

            // Trace for totalPositions 2: on the first element (current 1), Top 1, Bottom 7,
            // LeftBottom 8, Left 9, TopLeft 10, TopRight 11, and the Right keys are null. On the
            // second (current 2), Top 2, RightTop 3, Right 4, RightBottom 5, Bottom 6, TopRight
            // 12, and the Left keys are null.
            PossibleExtrusionValues["Top"] = currentPosition;
            PossibleExtrusionValues["RightTop"] = (totalPositions <= currentPosition) ? totalPositions + 1 : (int?)null;
            PossibleExtrusionValues["Right"] =
                (totalPositions <= currentPosition) ? PossibleExtrusionValues["RightTop"] + 1 : null;
            PossibleExtrusionValues["RightBottom"] =
                (totalPositions <= currentPosition) ? PossibleExtrusionValues["Right"] + 1 : null;
            PossibleExtrusionValues["Bottom"] = 3 + totalPositions + totalPositions - currentPosition + 1;
            PossibleExtrusionValues["LeftBottom"] =
                (_currentJunctionBox.PositionInJunctionBox == 0)
                    ? (PossibleExtrusionValues["Bottom"] + 1)
                    : null;
            PossibleExtrusionValues["Left"] =
                (_currentJunctionBox.PositionInJunctionBox == 0)
                    ? (PossibleExtrusionValues["LeftBottom"] + 1)
                    : null;
            PossibleExtrusionValues["TopLeft"] =
                (_currentJunctionBox.PositionInJunctionBox == 0)
                    ? (PossibleExtrusionValues["Left"] + 1)
                    : null;
            PossibleExtrusionValues["TopRight"] = 2 * totalPositions + 6 + currentPosition;
        }

        /// <summary>
        /// The target group gets its column span from the configuration. Every other group gets the
        /// remaining 2 - span, is made visible and is refiltered against the same configuration.
        /// </summary>
        private void SplitGang(FunctionGroupViewModel functionGroupViewModel, DTOConfiguration configuration)
        {
            ConfigureFunctionGroupViewModel(functionGroupViewModel,
                GetColumnSpan(configuration), configuration);
            functionGroupViewModel.CurrentConfiguration = configuration;
            foreach (FunctionGroupViewModel item in FunctionGroupViewModels.Where(item =>
                         !(item.Column == functionGroupViewModel.Column &&
                           item.Row == functionGroupViewModel.Row)).ToList())
            {
                ConfigureFunctionGroupViewModel(item, 2 - functionGroupViewModel.ColumnSpan, configuration);
                // An existing configuration that needs both columns no longer fits beside the
                // split, so it is removed.
                if (item.CurrentConfiguration != null && CoverHelper.IsInTwoColumsString(
                        item.CurrentConfiguration, CurrentFrame.GangWidth, CurrentFrame.FamilyName))
                {
                    item.CurrentConfiguration = null;
                }
            }
        }

        /// <summary>
        ///     Spouts configuration.
        /// </summary>
        /// <param name="orientation"></param>
        private void SpoutsConfiguration(ElementOrientations orientation)
        {
            // Clears the sides, renumbers the positions, then parses both semicolon-separated
            // lists. Entries that do not parse become 0.
            ResetSpoutsConfiguration();
            SetPosibleExtrusionNumbers();

            int[] fixPositions = new int[0];
            if (!string.IsNullOrWhiteSpace(_currentJunctionBox.DTO.FixExtrusion))
            {
                fixPositions = Array.ConvertAll(_currentJunctionBox.DTO.FixExtrusion.Split(';'), s =>
                {
                    if (!int.TryParse(s, out int value))
                    {
                        return 0;
                    }

                    return value;
                });
            }

            int[] extrusions = new int[0];
            if (!string.IsNullOrWhiteSpace(_currentJunctionBox.DTO.Extrusion))
            {
                extrusions = Array.ConvertAll(_currentJunctionBox.DTO.Extrusion.Split(';'), s =>
                {
                    if (!int.TryParse(s, out int value))
                    {
                        return 0;
                    }

                    return value;
                });
            }

            // A number listed both as fixed and as an extrusion is optional: it moves to
            // extrusionsPositions and is removed from the fixed list. FixExtrusion "2;5" with
            // Extrusion "5;7" gives fixed [2], optional [5] and extrusions [5, 7].
            List<int> extrusionsPositions = new List<int>();
            foreach (int val in fixPositions)
            {
                extrusionsPositions.AddRange(extrusions.Where(p => p.Equals(val)));
            }

            fixPositions =
                extrusionsPositions.Aggregate(fixPositions,
                    (current, position) =>
                        current.Where(p => !p.Equals(position)).ToArray());

            // A frame with a single element always uses the horizontal layout, whatever
            // orientation is passed.
            if (orientation == ElementOrientations.Horizontal || CurrentFrame.ElementNumber == 1)
            {
                HorizontalSpoutsConfiguration(fixPositions, extrusions, extrusionsPositions);
            }
            else
            {
                VerticalSpoutsConfiguration(fixPositions, extrusions, extrusionsPositions);
            }

            // Drops spouts from slots left without an active side, then presets optional spouts
            // only during a menu selection.
            ResetCurrentSpouts();

            if (_setOptionalSpout)
            {
                SetDefaultOptionalSpout(extrusionsPositions);
            }
        }

        /// <summary>
        /// Mirrors HorizontalSpoutsConfiguration with each slot's side turned: Left keys activate
        /// slot 0's Bottom, Top keys slot 1's Left, Right keys slot 2's Top, and Bottom keys slot
        /// 3's Right. The same first-gang and last-gang conditions apply.
        /// </summary>
        private void VerticalSpoutsConfiguration(int[] fixPositions, int[] extrusions,
            List<int> optionalPositions)
        {
            foreach (KeyValuePair<string, int?> possibleExtrusionValue in PossibleExtrusionValues)
            {
                if (fixPositions.Any(item => item == possibleExtrusionValue.Value))
                {
                    if (possibleExtrusionValue.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[0].IsFix = Extrusions[0].Bottom = Position == 0;
                    }
                    else if (string.Equals(possibleExtrusionValue.Key, "TopRight",
                                 StringComparison.OrdinalIgnoreCase) ||
                             possibleExtrusionValue.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[1].IsFix = Extrusions[1].Left = true;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[2].IsFix = Extrusions[2].Top = CurrentFrame.ElementNumber - Position == 1;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                    {
                        Extrusions[3].IsFix = Extrusions[3].Right = true;
                    }
                }

                if (extrusions.Any(item => item == possibleExtrusionValue.Value))
                {
                    var extrusionNumber = 0;

                    if (possibleExtrusionValue.Key.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 0;
                        Extrusions[extrusionNumber].Bottom = Position == 0;
                    }
                    else if (string.Equals(possibleExtrusionValue.Key, "TopRight",
                                 StringComparison.OrdinalIgnoreCase) ||
                             possibleExtrusionValue.Key.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 1;
                        Extrusions[extrusionNumber].Left = true;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 2;
                        Extrusions[extrusionNumber].Top = CurrentFrame.ElementNumber - Position == 1;
                    }
                    else if (possibleExtrusionValue.Key.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
                    {
                        extrusionNumber = 3;
                        Extrusions[extrusionNumber].Right = true;
                    }

                    SetExtrusionPosition(extrusionNumber, possibleExtrusionValue.Value, optionalPositions);
                }
            }
        }

        #endregion
    }
}
