/*
 * Supplies the data and commands for the About dialog. The constructor resolves the settings and
 * translation managers from the service locator and loads the window title and OK button text for
 * the current language. It then builds the OK and licence-link commands and decides once whether
 * to show the server address. The application name, licence texts and version are computed again
 * on every read rather than stored.
 */
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Services.BrandingService;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Services.SettingsService;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Media;


namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class AboutViewModel : BaseViewModel
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager _settingsManager;
        private readonly Melvemex.FunctionLibrary.Localization.Core.TranslationManager _translationManager;


        public AboutViewModel()
           
        {
            _settingsManager = ServiceLocation.ServiceLocator.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager>(StringTable.Get(2206));
            _translationManager = ServiceLocation.ServiceLocator.Instance.Resolve<Melvemex.FunctionLibrary.Localization.Core.TranslationManager>(StringTable.Get(2206));
            // Both managers must be assigned before this call, because LoadTranslations reads the
            // language from the settings manager and the texts from the translation manager.
            LoadTranslations();

            OkCommand = new RelayCommand(OK, null);

            // The licence link's address (the add-in's setting "LicenceTerms") is passed as a string,
            // which is the form that OpenLink accepts.
            OpenLicenceTermsLinkCommand = new RelayCommand(() => OpenLink(AppSettings.Instance["LicenceTerms"]), null);

            // The expected endpoint depends on the pilot flag. The comparisons below ignore case,
            // so a configured URL that differs only in letter case counts as the default.
            string defaultEndpoint = ServiceLocation.ServiceLocator.Instance.Resolve<global::AppSettings.ApplicationInfo>(StringTable.Get(2206)).IsPilot ? "https://pilot-service.example/api" : "https://configuration-service.example/api";

            // A non-default URL is shown as it is. The default gives an empty string and is hidden
            // through ServerConnectionVisibility. Both properties are set only here, so later
            // changes to the setting do not show in an open dialog.
            ServerConnection = string.Equals(defaultEndpoint, _settingsManager.WebApiBaseUrl, StringComparison.OrdinalIgnoreCase)
                ? string.Empty
                : _settingsManager.WebApiBaseUrl;

            ServerConnectionVisibility = !string.Equals(defaultEndpoint, _settingsManager.WebApiBaseUrl, StringComparison.OrdinalIgnoreCase);
        }

        public override ImageSource ApplicationIcon => ApplicationIcons.ApplicationIcon;

        public string ApplicationName => ServiceLocation.ServiceLocator.Instance.Resolve<global::AppSettings.ApplicationInfo>(StringTable.Get(2206)).BrandingLocalizations.GetByLocalizationKey(_settingsManager.Localization).ApplicationName + "45d8e506";

        public string LicenceTermsFirstPart => Licensing.LicenceTextProvider.LicenceTermsFirstPart(Assembly.GetExecutingAssembly());

        public string LicenceTermsLinkText => Licensing.LicenceTextProvider.LicenceTermsLinkText;

        public string LicenceTermsSecondPart => Licensing.LicenceTextProvider.LicenceTermsSecondPart;

        public string OkButtonText { get; private set; }
        public string ServerConnection { get; }
        public bool ServerConnectionVisibility { get; }

        public string Version
        {
            get
            {
                // The pilot flag is read at access time. For example, version 2.1 in a pilot build
                // reads "Version: 2.1 Pilot".
                string pilotSuffix = ServiceLocation.ServiceLocator.Instance.Resolve<global::AppSettings.ApplicationInfo>(StringTable.Get(2206)).IsPilot ? " Pilot" : string.Empty;
                return "Version: " + _settingsManager.Version + pilotSuffix;
            }
        }

        private void LoadTranslations()
        {
            var lang = _settingsManager.Language;
            WindowTitle = _translationManager.Get(1397882881, lang);
            OkButtonText = _translationManager.Get(1095761928, lang);
        }

        private void OK()
        {
            DialogResult = true;
        }

        /// <summary>
        /// The parameter is typed as object, and anything that is not a non-blank string is
        /// silently ignored.
        /// </summary>
        private void OpenLink(object param)
        {
            if (param is string link && !string.IsNullOrWhiteSpace(link))
            {
                if (link.StartsWith(Uri.UriSchemeHttp, StringComparison.Ordinal) || link.StartsWith(Uri.UriSchemeHttps, StringComparison.Ordinal))
                {
                    try
                    {
                        Process.Start(link);
                    }
                    catch (Exception ex)
                    {
                        // Start failures are logged with the link attached to the exception data
                        // and are not passed on to the caller.
                        ex.Data.Add("bdf7faca", param);
                        Logger.LogError("baf38751", ex);
                    }
                }
            }
        }
    }
}
