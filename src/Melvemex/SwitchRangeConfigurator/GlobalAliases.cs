// Names the configurator's files give to one thing each: every alias points at the class that
// does that job.
global using OrientationViewModel = OrientationViewModels.ElementOrientationViewModel;
global using IFrameOrientation = OrientationViewModels.ElementOrientationViewModel;
global using ILocalizationServiceManager = Melvemex.FunctionLibrary.Localization.Core.ITranslationManager;
global using ITranslationDictionary = Melvemex.FunctionLibrary.Localization.Core.ITranslationManager;
global using ISettingManager = Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.ISettingsManager;
global using IMessageBoxService = MessageBoxes.IMessageBoxService;
global using ReconfigGangEventArgs = Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events.ReconfigurationGangEventArgs;
global using ComponentPicturesEventArgs = Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events.ReconfigurationGangEventArgs;
global using ReconfigGangElementEventArgs = Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events.ReconfigurationGangEventArgs;
global using ReconfigurationGangEventArgs = Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events.ReconfigurationGangEventArgs;
global using ITranslationManager = Melvemex.FunctionLibrary.Localization.Core.ITranslationManager;
global using LanguageChangedEventArgs = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.LanguageEventArgs;
global using LocalizationChangedEventArgs = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.LocalizationEventArgs;
global using KeyValueProvider = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.SwitchRangesHelper;
global using SpoutCatalog = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.SwitchRangesHelper;
global using SettingsCache = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.SwitchRangesHelper;
global using DelegateCommand = Melvemex.Apps.PresentationFramework.MVVM.RelayCommand;
global using JunctionBoxMenuItemViewModel = Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.NetworkJunctionMenuItemViewModel;
global using DTOResourceInfo = JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO.CNOFNOODDJJHPCMGCCGJMOFLBKBJNNEGICHP;
global using ApplicationIcons = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.ResourceHelper;
global using IApplicationInfo = Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer.ApplicationConfiguration;
global using IConfigurationManager = Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer.ApplicationConfiguration;
global using ImageHelper = Melvemex.Apps.PresentationFramework.Views.Services.ImageHelper;
