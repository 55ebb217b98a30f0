using Authentication;
using Autodesk.Revit.UI;
using ClientServices;
using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces;
using SettingsServices;

namespace SwitchRangeContexts
{
    /// <summary>
    /// Base of the contexts that run the configurator on the active view of one document: the
    /// view checks, the update check and the services the dialog and the placement resolve.
    /// </summary>
    public abstract class BaseContext : Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands.CommandHandlerBase
    {
        protected BaseContext(UIDocument uiDocument) : base(uiDocument)
        {
        }

        protected UIDocument UIDocument => uiDocument;

        /// <summary>
        /// False when the update service has handled a new version (shown or installed it), so
        /// the command does not go on with the old one.
        /// </summary>
        protected bool IsApplicationUpToDate()
        {
            return !IsUpdateHandled();
        }

        /// <summary>
        /// The login check; a user who is not signed in signs in through the registered sign-in
        /// service (its window). False when the user is still not signed in, so the command goes
        /// no further.
        /// </summary>
        protected bool InitializeSession()
        {
            return IsLoggedIn() || ServiceLocation.ServiceLocator.Instance.Resolve<IAuthenticationService>(StringTable.Get(2206)).Login() && IsLoggedIn();
        }

        /// <summary>
        /// The user's settings of this application, loaded anew, and the texts they and the
        /// dialog use; both are handed out by their class too (the settings dialog asks so), the
        /// settings also as the dialog's settings and as the side menu's configuration. The
        /// analytics transmitter reads its language and localization from them.
        /// </summary>
        protected void InitializeSettings()
        {
            string key = StringTable.Get(2206);
            var applicationInfo = ServiceLocation.ServiceLocator.Instance.Resolve<AppSettings.ApplicationInfo>(key);
            var translationManager = new TranslationManager();
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ITranslationManager), translationManager);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(TranslationManager), translationManager);
            var settingsManager = new SettingsManager(applicationInfo.AppGenericName, applicationInfo.Localizations, applicationInfo.Languages, applicationInfo.IsPilot);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(SettingsManager), settingsManager);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ISettingsManager), settingsManager);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(IConfigurationModel), settingsManager);
            RegisterAnalytics();
        }

        /// <summary>
        /// The project settings of this document, and what the placement's mapper takes besides:
        /// the part families' files, their conversion for the design add-in and the floor helper.
        /// </summary>
        protected void InitializeDocument()
        {
            string key = StringTable.Get(2206);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ProjectSettingsManager), new ProjectSettingsManager(UIDocument.Document));
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ISwitchRangeTrajectoryMapper), new PlacementServices.FamilyFileDownloads());
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(IGapManager), new HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.ScadFamilyConverter(UIDocument.Application));
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(IRevitSwitchRangeHelper), new PlacementServices.FloorThicknessHelper());
        }

        /// <summary>
        /// The dialogs the configurator opens.
        /// </summary>
        protected void InitializeConfiguration()
        {
            var dialogService = new DialogService();
            ServiceLocation.ServiceLocator.Instance.Register(StringTable.Get(2206), typeof(DialogService), dialogService);
            ServiceLocation.ServiceLocator.Instance.Register(StringTable.Get(2206), typeof(IDialogService), dialogService);
        }

        /// <summary>
        /// Keeps the configured switch range and its cover type as the user's last choice.
        /// </summary>
        protected void SetCoverTypeDescription(SwitchRangeGroupProperties properties, string coverTypeDescription)
        {
            StoreSwitchRangeSelection(properties, coverTypeDescription);
        }
    }
}
