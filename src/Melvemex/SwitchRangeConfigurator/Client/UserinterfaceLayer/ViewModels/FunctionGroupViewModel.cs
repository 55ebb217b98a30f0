/*
 * Holds the configurations that fit one grid position, builds a context menu from them, and
 * reports the user's choices. Configurations are grouped by function category and then by article
 * type and function, and each menu entry gets a command. The command does not apply the
 * configuration; it raises ReconfigurationGang, with null when clearing, and the subscriber is
 * expected to assign CurrentConfiguration. Assigning CurrentConfiguration re-marks the selected
 * menu entries, raises ValidateElementDepths when the cover id changes, and reloads the image and
 * raises FunctionChanged when the function changes. Configurations should be filled before
 * BuildConfigurationMenus, and CoverTypes before CurrentConfiguration is set.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.Apps.PresentationFramework.Views.Services;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Helpers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

public class FunctionGroupViewModel : BaseViewModel
{
    private readonly IMessageBoxService _messageBox;
    private readonly ISettingsManager _settingsManager;
    private readonly ITranslationManager _translationManager;
    private readonly IWebApiClient _webApiClient;

    /// <summary>
    /// Root menu entries, one per function category. BuildConfigurationMenus replaces the whole
    /// collection, while AddJunctionBoxMenus appends to it.
    /// </summary>
    private ObservableCollection<SubmenuViewModel> _categoryViewModels;
    private int _columnSpan;
    private DTOConfiguration _currentConfiguration;
    /// <summary>
    /// Cover id of the last applied configuration, or null when none. It exists so
    /// ValidateElementDepths is raised only when the id actually changes.
    /// </summary>
    private int? _currentCoverId;
    /// <summary>
    /// Function of the last applied configuration. It backs the SocketPerilex flags and decides
    /// whether the image is reloaded.
    /// </summary>
    private Functions _currentFunction;
    private BitmapImage _image;
    private bool _isOnLastColumn;
    private bool _isVisible;
    private int _rowSpan;

    public RelayCommand ClearCurrentConfiguration { get; set; }

    /// <summary>
    /// Services are resolved from the shared container, under the key the configurator registers
    /// them by (as the gang does).
    /// </summary>
    public FunctionGroupViewModel()
    {
        _messageBox = Container.Instance.Resolve<IMessageBoxService>(ConstSystemName.SettingName);
        _settingsManager = Container.Instance.Resolve<ISettingsManager>(ConstSystemName.SettingName);
        _translationManager = Container.Instance.Resolve<ITranslationManager>(ConstSystemName.SettingName);
        _webApiClient = Container.Instance.Resolve<IWebApiClient>(ConstSystemName.SettingName);

        // Enabled only while a configuration is set. Executing it raises ReconfigurationGang with
        // null instead of clearing anything locally.
        ClearCurrentConfiguration = new RelayCommand(ClearContent, CanClearContent);

        _categoryViewModels = new ObservableCollection<SubmenuViewModel>();
        // Start with empty lists, so building menus or assigning a configuration before data
        // arrives finds nothing rather than throwing on null.
        Configurations = new List<DTOConfiguration>();
        CoverTypes = new List<DTOCoverType>();
    }

    public event EventHandler FunctionChanged;

    /// <summary>
    /// Raised by menu commands and by clearing. The arguments carry the chosen configuration, or
    /// null to remove it.
    /// </summary>
    public event EventHandler<ReconfigurationGangEventArgs> ReconfigurationGang;

    /// <summary>
    /// Raised when the cover id changes, including a change to or from no cover.
    /// </summary>
    public event EventHandler ValidateElementDepths;

    public bool CategoriesContextMenuVisibility => CategoryViewModels.Any();

    public ObservableCollection<SubmenuViewModel> CategoryViewModels
    {
        get => _categoryViewModels;
        private set
        {
            _categoryViewModels = value;
            RaisePropertyChanged(nameof(CategoryViewModels));
            // The visibility flag is derived from this collection, so it is notified together with
            // it.
            RaisePropertyChanged(nameof(CategoriesContextMenuVisibility));
        }
    }

    public int Column { get; set; }

    public int ColumnSpan
    {
        get => _columnSpan;
        set
        {
            if (_columnSpan != value)
            {
                _columnSpan = value;
                // Recomputed only when ColumnSpan changes, and Column's own setter recomputes
                // nothing, so Column needs to be set first. For example, Column 0 with span 2
                // gives true, and Column 0 with span 1 gives false.
                IsOnLastColumn = Column == 1 || _columnSpan == 2;
                RaisePropertyChanged(nameof(ColumnSpan));
            }
        }
    }

    public List<DTOConfiguration> Configurations { get; set; }

    public List<DTOCoverType> CoverTypes { get; set; }

    public DTOConfiguration CurrentConfiguration
    {
        get => _currentConfiguration;
        set
        {
            _currentConfiguration = value;

            // Runs after the field is assigned, so the menu marks compare against the new
            // configuration.
            CheckSelectedItemFromMenu();

            ChangeCurrentCover(_currentConfiguration?.Cover);
            // Comes after the field assignment because LoadImage reads
            // _currentConfiguration.FloorProbe.
            ChangeCurrentFunction(_currentConfiguration?.Function);
            // With no configuration the compared id is null and no item matches, so
            // CurrentCoverType becomes null. CurrentCoverType raises no change notification of its
            // own.
            CurrentCoverType = CoverTypes.FirstOrDefault(item => item.Id == _currentConfiguration?.Cover.CoverTypeId);

            RaisePropertyChanged(nameof(CurrentConfiguration));
        }
    }

    public DTOCoverType CurrentCoverType { get; private set; }

    public bool HasConfiguration => _currentConfiguration != null;

    public bool HasInsert => _currentConfiguration?.Insert != null;

    /// <summary>
    /// Both SocketPerilex flags follow _currentFunction, which only ChangeCurrentFunction updates.
    /// </summary>
    public bool HasSocketPerilex => _currentFunction == Functions.SocketPerilex;

    public bool HasSocketPerilexTwoPhases => _currentFunction == Functions.SocketPerilexTwoPhases;

    public BitmapImage Image
    {
        get => _image;
        private set
        {
            _image = value;
            RaisePropertyChanged(nameof(Image));
        }
    }

    public bool IsOnLastColumn
    {
        get => _isOnLastColumn;
        set
        {
            _isOnLastColumn = value;
            RaisePropertyChanged(nameof(IsOnLastColumn));
        }
    }

    /// <summary>
    /// False when no configuration is set, because the null-conditional yields null.
    /// </summary>
    public bool IsSocket => CurrentConfiguration?.Function.Category.FunctionCategory == FunctionCategory.Socket;

    public bool IsVisible
    {
        get => _isVisible;
        set
        {
            if (_isVisible != value)
            {
                _isVisible = value;
                RaisePropertyChanged(nameof(IsVisible));
            }
        }
    }

    public Positions PossiblePosition { get; set; }

    public int Row { get; set; }

    public int RowSpan
    {
        get => _rowSpan;
        set
        {
            if (_rowSpan != value)
            {
                _rowSpan = value;
                RaisePropertyChanged(nameof(RowSpan));
            }
        }
    }

    /// <summary>
    /// A later BuildConfigurationMenus replaces the collection and drops this entry, so call this
    /// after building. Adding to the collection bypasses the property setter, which is why the
    /// visibility flag is notified here.
    /// </summary>
    public void AddJunctionBoxMenus(SubmenuViewModel junctionBoxCategoryViewModel)
    {
        CategoryViewModels.Add(junctionBoxCategoryViewModel);
        RaisePropertyChanged(nameof(CategoriesContextMenuVisibility));
    }

    public void BuildConfigurationMenus()
    {
        // The categories are keyed by FunctionCategory, and each holds one leaf view model per
        // configuration.
        var groupedConfigurations = GroupFunctionsByCategories(Configurations);

        var categoryList = new List<SubmenuViewModel>(groupedConfigurations.Count);

        foreach (var item in groupedConfigurations)
        {
            var categoryItemList = new List<SubmenuViewModel>(item.Value.Count);

            var categoryMenuItem = new SubmenuViewModel
            {
                Title = _translationManager.Get(item.Key.KeyName, _settingsManager.Language),
                Priority = item.Key.Priority
            };

            var listOfSubmenuItems = item.Value.OfType<FunctionSubMenuViewModel>().ToList();
            // Entries sharing both article type and function key name form one group, and each
            // group becomes one visible menu item.
            var dictionaryOfSubmenuItems = listOfSubmenuItems.GroupBy(m => new { m.ArticleType, m.FunctionKeyName });
            foreach (var articleGroup in dictionaryOfSubmenuItems)
            {
                // A clone of the group's first entry stands for the whole group, so the original
                // entries can become its children.
                var syntheticReconfigurationItem = (FunctionSubMenuViewModel)articleGroup.ToList()[0].Clone();

                // The count covers every entry in the category with this article type. For
                // example, two covers of article "A1" with the same function give a count of 2 and
                // the title "A1/<translated function>". A single "A1" entry gives just "A1", and a
                // null article type gives "".
                syntheticReconfigurationItem.Title = listOfSubmenuItems.Count(m => m.ArticleType == articleGroup.Key.ArticleType) > 1
                    ? $"{articleGroup.Key.ArticleType}/{_translationManager.Get(articleGroup.Key.FunctionKeyName, _settingsManager.Language)}"
                    : articleGroup.Key.ArticleType ?? "";

                categoryItemList.Add(syntheticReconfigurationItem);

                // A group of several entries gets a submenu of the originals, each entry with its
                // own command and a title built from its descriptions.
                if (articleGroup.Count() > 1)
                {
                    var syntheticMenuItem = new List<SubmenuViewModel>(articleGroup.ToList().Count);

                    foreach (var articleSubmenuItem in articleGroup.ToList())
                    {
                        // Matches on all five ids. SingleOrDefault throws if two configurations
                        // share them and yields null if none does. Each lambda captures its own
                        // config.
                        var config = Configurations.SingleOrDefault(item =>
                            item.Cover.Id == articleSubmenuItem.CoverId &&
                            item.Function.Id == articleSubmenuItem.FunctionId &&
                            item.Insert?.Id == articleSubmenuItem.InsertId &&
                            item.MountingPlate?.Id == articleSubmenuItem.MountingPlateId &&
                            item.FloorProbe?.Id == articleSubmenuItem.FloorProbeId);

                        articleSubmenuItem.Command = new RelayCommand(() =>
                            OnReconfigGang(new ReconfigurationGangEventArgs(config)));

                        // The title is the cover description plus the floor probe's description,
                        // or else the mounting plate's, or the cover description alone.
                        if (config?.FloorProbe == null)
                        {
                            articleSubmenuItem.Title = config?.MountingPlate == null
                                ? config?.Cover.Description ?? ""
                                : config.Cover.Description + "/" + config.MountingPlate.Description;
                        }
                        else
                        {
                            articleSubmenuItem.Title = config.Cover.Description + "/" + config.FloorProbe.Description;
                        }

                        syntheticMenuItem.Add(articleSubmenuItem);
                    }

                    syntheticReconfigurationItem.SubmenuItems = syntheticMenuItem;
                }
                else if (articleGroup.Count() == 1)
                {
                    var config = Configurations.SingleOrDefault(item =>
                        item.Cover.Id == syntheticReconfigurationItem.CoverId &&
                        item.Function.Id == syntheticReconfigurationItem.FunctionId &&
                        item.Insert?.Id == syntheticReconfigurationItem.InsertId &&
                        item.MountingPlate?.Id == syntheticReconfigurationItem.MountingPlateId &&
                        item.FloorProbe?.Id == syntheticReconfigurationItem.FloorProbeId);

                    syntheticReconfigurationItem.Command = new RelayCommand(() => OnReconfigGang(new ReconfigurationGangEventArgs(config)));
                }
            }

            categoryMenuItem.SubmenuItems = categoryItemList;

            if (categoryMenuItem.SubmenuItems.Any())
            {
                categoryList.Add(categoryMenuItem);
            }
        }

        // Ordered by category priority, then by translated title. Going through the setter
        // notifies the collection and the visibility flag.
        CategoryViewModels = new ObservableCollection<SubmenuViewModel>(categoryList.OrderBy(item => item.Priority).ThenBy(item => item.Title));

        // The menu entries are new objects, so the marks for the current configuration are set
        // again.
        CheckSelectedItemFromMenu();
    }

    public void OnReconfigGang(ReconfigurationGangEventArgs e)
    {
        ReconfigurationGang?.Invoke(this, e);
    }

    private bool CanClearContent()
    {
        return CurrentConfiguration != null;
    }

    private void ChangeCurrentCover(DTOCover dtoCover)
    {
        // Two nulls compare equal too, so clearing twice raises the event only once.
        if (_currentCoverId == dtoCover?.Id)
        {
            return;
        }

        _currentCoverId = dtoCover?.Id;

        OnValidateElementDepths();
    }

    private void ChangeCurrentFunction(DTOFunction dtoFunction)
    {
        // A missing function maps to Unknown, which clears the image.
        var function = dtoFunction?.Function ?? Functions.Unknown;

        // RoomTemperatureController always continues past this check, so reassigning it reloads
        // the image and raises FunctionChanged every time.
        if (_currentFunction == function && function != Functions.RoomTemperatureController)
        {
            return;
        }

        _currentFunction = function;

        LoadImage(function);

        OnCoverFunctionPropertyChanged();
    }

    private void CheckSelectedItemFromMenu()
    {
        foreach (var rootItem in CategoryViewModels)
        {
            foreach (var secondItem in rootItem.SubmenuItems)
            {
                // A leaf entry is selected only when all five of its ids equal those of the
                // current configuration.
                if (secondItem.SubmenuItems == null || secondItem.SubmenuItems.Count == 0)
                {
                    if (secondItem is FunctionSubMenuViewModel model)
                    {
                        secondItem.IsSelected = model.InsertId == _currentConfiguration?.Insert?.Id &&
                                                model.CoverId == _currentConfiguration?.Cover?.Id &&
                                                model.FunctionId == _currentConfiguration?.Function?.Id &&
                                                model.MountingPlateId == _currentConfiguration?.MountingPlate?.Id &&
                                                model.FloorProbeId == _currentConfiguration?.FloorProbe?.Id;
                    }
                }
                else
                {
                    // An entry with children can't be checked itself and shows as selected when
                    // any of its children is.
                    secondItem.IsCheckable = false;
                    secondItem.SubmenuItems.OfType<FunctionSubMenuViewModel>().ToList().ForEach(item =>
                    {
                        item.IsSelected = item.InsertId == _currentConfiguration?.Insert?.Id &&
                                          item.CoverId == _currentConfiguration?.Cover?.Id &&
                                          item.FunctionId == _currentConfiguration?.Function?.Id &&
                                          item.MountingPlateId == _currentConfiguration?.MountingPlate?.Id &&
                                          item.FloorProbeId == _currentConfiguration?.FloorProbe?.Id;
                    });

                    secondItem.IsSelected = secondItem.SubmenuItems.Any(item => item.IsSelected);
                }
            }

            // A root is marked only when one of its children is selected and none of its children
            // is a CategorySubMenuViewModel.
            rootItem.IsSelected = rootItem.SubmenuItems.Any(item => item.IsSelected) && rootItem.SubmenuItems.All(item => item is not CategorySubMenuViewModel);
        }
    }

    private void ClearContent()
    {
        OnReconfigGang(new ReconfigurationGangEventArgs(null));
    }

    private Dictionary<DTOCategory, List<SubmenuViewModel>> GroupFunctionsByCategories(IEnumerable<DTOConfiguration> configurations)
    {
        var groupedConfigurations = new Dictionary<DTOCategory, List<SubmenuViewModel>>();

        foreach (var config in configurations)
        {
            // Keys are found by FunctionCategory value rather than by reference. Separate
            // DTOCategory instances for the same category therefore share one list, and the first
            // instance seen supplies the title and priority.
            var category = groupedConfigurations.Keys.FirstOrDefault(m => m.FunctionCategory == config.Function.Category.FunctionCategory);

            if (category != null)
            {
                groupedConfigurations[category].Add(new FunctionSubMenuViewModel
                {
                    CoverId = config.Cover.Id,
                    FunctionId = config.Function.Id,
                    FunctionKeyName = config.Function.KeyName,
                    IsCheckable = true,
                    ArticleType = config.Insert == null ? config.Cover.ArticleType : config.Insert.ArticleType,
                    InsertId = config.Insert?.Id,
                    MountingPlateId = config.MountingPlate?.Id,
                    FloorProbeId = config.FloorProbe?.Id
                });
            }
            else
            {
                groupedConfigurations.Add(config.Function.Category, new List<SubmenuViewModel>
                {
                    new FunctionSubMenuViewModel
                    {
                        CoverId = config.Cover.Id,
                        FunctionId = config.Function.Id,
                        FunctionKeyName = config.Function.KeyName,
                        IsCheckable = true,
                        ArticleType = config.Insert == null ? config.Cover.ArticleType : config.Insert.ArticleType,
                        InsertId = config.Insert?.Id,
                        MountingPlateId = config.MountingPlate?.Id,
                        FloorProbeId = config.FloorProbe?.Id
                    }
                });
            }
        }

        return groupedConfigurations;
    }

    private void LoadImage(Functions function)
    {
        if (function == Functions.Unknown)
        {
            Image = null;
            return;
        }

        DTOResourceInfo imageResponse;

        // Reaching this line implies a configuration, because a null configuration maps to Unknown
        // and returns above.
        if (_currentConfiguration.FloorProbe == null)
        {
            // Running the request on the thread pool means its continuations don't need the
            // calling thread, which blocks on Result until the image arrives.
            imageResponse = Task.Run(() => _webApiClient.GetCoverFunctionImageAsync(function)).Result;
        }
        else
        {
            // A configuration with a floor probe tries the floor-probe image first and falls back
            // to the cover image when that returns null.
            imageResponse = Task.Run(() => _webApiClient.GetFloorProbeFunctionImageAsync(function)).Result
                            ?? Task.Run(() => _webApiClient.GetCoverFunctionImageAsync(function)).Result;
        }

        if (imageResponse == null)
        {
            Image = null;
            return;
        }

        var stream = imageResponse.Stream;
        // A response without a stream also leaves no image.
        Image = stream != null ? stream.LoadBitmapImage() : null;
    }

    private void OnCoverFunctionPropertyChanged()
    {
        FunctionChanged?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Protected and virtual, so a derived view model can change how the depth check is raised.
    /// </summary>
    protected virtual void OnValidateElementDepths()
    {
        ValidateElementDepths?.Invoke(this, EventArgs.Empty);
    }
}
