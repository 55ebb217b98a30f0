using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using Authentication;
using ClientServices;
using Melvemex.Apps.PresentationFramework.Controls.HamburgerMenu;
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.DataAnalytics.Transmitter.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Authentication;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Contact;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.InformationService;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Logging;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.LookUpTables;
using Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces;
using Melvemex.SwitchRangeConfigurator.Client.Infrastructure;
using Melvemex.SwitchRangeConfigurator.Client.Resources;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Interfaces;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Services;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// Das ViewModel für das HamburgerMenu.
    /// </summary>
    public sealed partial class SwitchRangeHamburgerMenuViewModel : HamburgerMenuViewModel
    {
        #region FELDER

        /// <summary>
        /// Dienst für die Kommunikationsmitteilungen (News).
        /// </summary>
        private readonly INewsService _newsService;

        /// <summary>
        /// Interface für Serviceaufrufe, die Lizenz, Protokollierung und Abmeldung betreffen.
        /// </summary>
        private readonly ISaCLicensingService _saCLicensingService;

        /// <summary>
        /// Das Model für die aktuelle Konfiguration.
        /// </summary>
        private readonly IConfigurationModel _configurationModel;

        /// <summary>
        /// Anzahl der ungelesenen Kommunikationsmitteilungen.
        /// </summary>
        private int _unreadNewsCount;

        /// <summary>
        /// Die E-Mail-Adresse des angemeldeten Nutzers.
        /// </summary>
        private string _clientEmail;

        /// <summary>
        /// Flag, ob der Nutzer der Kontakt für BimMe ist.
        /// </summary>
        private bool _userIsContact;

        #endregion FELDER

        /// <summary>
        /// Der parameterlose Konstruktor.
        /// </summary>
        public SwitchRangeHamburgerMenuViewModel()
        {
            // Das Check-Flag setzen
            IsFirstApplicationRun = !File.Exists(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProtectedStrings.Get(2116), DependencyContainer.Instance.Resolve<IApplicationInfo>(ProtectedStrings.Get(2206)).AppGenericName, ProtectedStrings.Get(4192)));

            // Den Konfigurationsdienst holen
            _configurationModel = DependencyContainer.Instance.Resolve<IConfigurationModel>(ProtectedStrings.Get(2206));

            // Den Lizenzierungsdienst holen
            _saCLicensingService = DependencyContainer.Instance.Resolve<ISaCLicensingService>(ProtectedStrings.Get(2206));

            // Den News-Dienst holen
            _newsService = DependencyContainer.Instance.Resolve<INewsService>(ProtectedStrings.Get(2206));

            // Die Aussage, ob neue News abrufbar sind
            _newsService.AreNewNewsAvailable += HandleAreNewNewsAvailable;

            // Den News-Dienst starten
            _newsService.Start();

            // Die Anzahl ungelesener Mitteilungen übernehmen
            UnreadNewsCountForMenuItem = _newsService.GetUnreadNewsCount();

            // Die E-Mail-Adresse des Nutzers
            ClientEmail = GetClientEmail();

            // Prüfung, ob der Nutzer der BimMe Kontakt ist
            UserIsContact = CheckIfUserIsContact();

            // Die Befehle instanziieren
            InitializeCommands();
        }

        #region EIGENSCHAFTEN

        /// <inheritdoc/>
        public override RelayCommand AboutCommand { get; set; }

        /// <inheritdoc/>
        public override RelayCommand BIMmeSupportCommand { get; set; }

        /// <inheritdoc/>
        public override string ClientEmail
        {
            // ClientEmail and UserIsContact do not raise change notifications; they are set once
            // in the constructor before the commands exist.
            get { return _clientEmail; }
            // Plain field assignment without change notification.
            set { _clientEmail = value; }
        }

        /// <inheritdoc/>
        public override RelayCommand CommunicationChannelCommand { get; set; }

        /// <inheritdoc/>
        public override RelayCommand ContactUsCommand { get; set; }

        /// <inheritdoc/>
        public override RelayCommand DocumentationCommand { get; set; }

        /// <inheritdoc/>
        public override RelayCommand SettingsCommand { get; set; }

        /// <inheritdoc/>
        public override RelayCommand SignOutCommand { get; set; }

        /// <inheritdoc/>
        public override int UnreadNewsCountForMenuItem
        {
            // This value is set from the constructor and from HandleAreNewNewsAvailable, which may
            // be raised by the news service after Start.
            get { return _unreadNewsCount; }
            set
            {
                // The count is assigned before the notification so bound views read the new value;
                // the setter always notifies, even when the value is unchanged.
                _unreadNewsCount = value;
                // Property name via nameof keeps the notification in step if the property is
                // renamed.
                RaisePropertyChanged(nameof(UnreadNewsCountForMenuItem));
            }
        }

        /// <inheritdoc/>
        public override bool UserIsContact
        {
            // False unless the first claim returned for the contact claim type starts with the
            // expected prefix.
            get { return _userIsContact; }
            // Plain field assignment without change notification.
            set { _userIsContact = value; }
        }

        #endregion EIGENSCHAFTEN

        #region METHODEN

        #region 1) Methoden

        /// <summary>
        /// Sorgt dafür, dass das <see cref="UnreadNewsCountForMenuItem"/> die Anzahl an ungelesenen Mitteilungen anzeigt.
        /// </summary>
        /// <param name="sender">Der Auslöser der Aktion.</param>
        /// <param name="e">Die Event-Argumente.</param>
        public void HandleAreNewNewsAvailable(object sender, AreNewNewsAvailableEventArgs e)
        {
            // Anzahl ungelesener Mitteilungen zurückgeben
            UnreadNewsCountForMenuItem = e.UnreadCount;

            // Überprüfen, ob das letzte Kommunikationskanaldatum nicht gleich dem vorher ausgelesenen ist
            if (_configurationModel.CommunicationChannelUpdateDate != e.LastUpdateDate)
            {
                // Kommunikationskanal-Datum im Model setzen
                _configurationModel.CommunicationChannelUpdateDate = e.LastUpdateDate;

                // Das Datum in der JSON speichern
                _configurationModel.Save();
            }
        }

        /// <summary>
        /// Öffnet den Einstellungsdialog und übernimmt geänderte Sprache bzw. Lokalisierung.
        /// </summary>
        /// <param name="showToolTips">Gibt an, ob die Tooltips angezeigt werden.</param>
        public void HandleDialogResult(bool showToolTips)
        {
            // Den Einstellungsdialog anzeigen
            var settingsViewModel = DependencyContainer.Instance.Resolve<IDialogService>(ProtectedStrings.Get(2206)).ShowSettings(showToolTips);

            // DialogResult is a nullable bool, so "== true" treats both false and null (dialog
            // closed without confirmation) as cancel and applies nothing.
            if (settingsViewModel.DialogResult == true)
            {
                // The language is applied before the tooltip event is raised, so views reacting to
                // LanguageToolTipChanged already see the new language.
                if (settingsViewModel.LanguageChanged == true)
                {
                    // Die Sprache übernehmen
                    ApplyLanguage();

                    // Tooltip ändern
                    HandleLanguageToolTip(settingsViewModel.CurrentLanguage);
                }

                // Localization changes only update the tooltip here; unlike language changes,
                // nothing else is re-applied except the news configuration below.
                if (settingsViewModel.LocalizationChanged == true)
                {
                    // Tooltip ändern
                    HandleLocalizationToolTip(settingsViewModel.CurrentLocalization);
                }

                // The news service is reconfigured once when either the language or the
                // localization changed, using the values now held in the configuration model
                // rather than those of the settings view model.
                if (settingsViewModel.LanguageChanged == true || settingsViewModel.LocalizationChanged == true)
                {
                    // Setzen der Info-News neu
                    _newsService.Configure(_configurationModel.Localization, _configurationModel.Language);
                }
            }
        }

        /// <summary>
        /// Beendet den News-Dienst und meldet die Ereignisbehandlung ab.
        /// </summary>
        public void ReleaseNewsService()
        {
            // Den News-Dienst anhalten
            _newsService.Stop();

            // Die Ereignisbehandlung abmelden
            _newsService.AreNewNewsAvailable -= HandleAreNewNewsAvailable;

            // Den News-Dienst schließen
            _newsService.Close();
        }

        /// <summary>
        /// Übernimmt das letzte Aktualisierungsdatum der Kommunikationsmitteilungen in die Konfiguration.
        /// </summary>
        public void UpdateCommunicationChannelDate()
        {
            // Letztes Aktualisierungsdatum holen
            var communicationChannel = _newsService.GetLastUpdateDate();

            // Überprüfen, ob das letzte Kommunikationskanaldatum nicht gleich dem vorher ausgelesenen ist
            if (_configurationModel.CommunicationChannelUpdateDate != communicationChannel)
            {
                // Kommunikationskanal-Datum im Model setzen
                _configurationModel.CommunicationChannelUpdateDate = communicationChannel;

                // Das Datum in der JSON speichern
                _configurationModel.Save();
            }
        }

        #endregion 1) Methoden

        #region 2) Ereignisse

        /// <summary>
        /// Ereignis, das die Änderung des Sprach-Tooltips auslöst.
        /// </summary>
        public event EventHandler LanguageToolTipChanged;

        /// <summary>
        /// Ereignis, das nach der Abmeldung des Nutzers ausgelöst wird.
        /// </summary>
        public event EventHandler SignedOut;

        /// <summary>
        /// Ereignis, das die Änderung des Lokalisierungs-Tooltips auslöst.
        /// </summary>
        public event EventHandler LocalizationToolTipChanged;

        #endregion 2) Ereignisse

        #region ALLGEMEIN / HILFSMITTEL

        /// <summary>
        /// Sorgt für die Ermittlung der E-Mail-Addresse des angemeldeten Nutzers.
        /// </summary>
        private string GetClientEmail()
        {
            // Auslesen der Daten aus dem Anmeldedienst
            var email = DependencyContainer.Instance.Resolve<IAuthenticationService>(ProtectedStrings.Get(2206)).GetClaims(ProtectedStrings.Get(4276));

            // Only the first claim is used; a null or empty claim list yields an empty string
            // instead of null, so bindings never receive null.
            string clientEmail;
            if (email != null && email.Count > 0)
            {
                // Further claims of the same type are ignored.
                clientEmail = email[0].Value;
            }
            else
            {
                // An empty string marks a user without an email claim.
                clientEmail = string.Empty;
            }

            // Rückgabe
            return clientEmail;
        }

        /// <summary>
        /// Sorgt dafür, dass geprüft wird, ob der Nutzer der Kontakt bei BimMe ist.
        /// </summary>
        private bool CheckIfUserIsContact()
        {
            // Auslesen der Daten aus dem Anmeldedienst
            var claims = DependencyContainer.Instance.Resolve<IAuthenticationService>(ProtectedStrings.Get(2206)).GetClaims(ProtectedStrings.Get(2738));

            // Defaults to false when no claim is present, so a missing or empty claim list never
            // marks the user as contact.
            var isContact = false;
            if (claims != null && claims.Count > 0)
            {
                // Ordinal comparison makes the prefix test case-sensitive and independent of the
                // current culture.
                isContact = claims[0].Value.StartsWith(ProtectedStrings.Get(4290), StringComparison.Ordinal);
            }

            // The result is evaluated once per view model; a later change of claims is not
            // reflected until a new instance is created.
            return isContact;
        }

        /// <summary>
        /// Initialisiert alle Befehle.
        /// </summary>
        private void InitializeCommands()
        {
            // Every command is created here, once, at the end of the constructor, after the
            // services and the email and contact flags have been set.
            SettingsCommand = new RelayCommand(ExecuteSettingsCommand);
            // The sign-out command logs off from the licensing service before signing out of the
            // authentication service.
            SignOutCommand = new RelayCommand(ExecuteSignOutCommand);
            // The about, documentation, support, contact and communication channel commands each
            // write a protocol entry before their action.
            AboutCommand = new RelayCommand(ExecuteAboutCommand);
            // Documentation opens a local PDF next to the executing assembly.
            DocumentationCommand = new RelayCommand(ExecuteDocumentationCommand);
            // Support opens an address through the shell's default handler.
            BIMmeSupportCommand = new RelayCommand(ExecuteBIMmeSupportCommand);
            // Contact shows a message box only when the contact service reports failure.
            ContactUsCommand = new RelayCommand(ExecuteContactUsCommand);
            // Opening the communication channel is left to the news service; the unread count
            // updates through its event.
            CommunicationChannelCommand = new RelayCommand(ExecuteCommunicationChannelCommand);
        }

        /// <summary>
        /// Löst das Änderungsereignis von ToolTips für Sprache aus.
        /// </summary>
        private void HandleLanguageToolTip(string language)
        {
            // Neues Language übergeben an die View
            var e = new LanguageChangedEventArgs(language);

            // Ereignis auslösen
            LanguageToolTipChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Löst das Änderungsereignis der ToolTips für Lokalisierung aus.
        /// </summary>
        private void HandleLocalizationToolTip(string localization)
        {
            // Übergabe new Localization an die View
            var e = new LocalizationChangedEventArgs(localization);

            // Ereignis auslösen
            LocalizationToolTipChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Löst das Ereignis nach der Abmeldung aus.
        /// </summary>
        private void RaiseSignedOut()
        {
            // Ereignis auslösen
            SignedOut?.Invoke(this, new EventArgs());
        }

        #endregion ALLGEMEIN / HILFSMITTEL

        #region UI-COMMANDS

        /// <summary>
        /// Löst das Ereignis für Anzeige von 'über' und die Protokollierung des Aufrufs aus.
        /// </summary>
        private void ExecuteAboutCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.About, string.Empty);

            // The protocol entry is written before the dialog is shown, so an exception from the
            // dialog still leaves the call logged.
            DependencyContainer.Instance.Resolve<IDialogService>(ProtectedStrings.Get(2206)).ShowAbout();
        }

        /// <summary>
        /// Löst das Ereignis für Anzeige von 'Hilfe' und die Protokollierung des Aufrufs aus.
        /// </summary>
        private void ExecuteDocumentationCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.Help, string.Empty);

            // Any failure while building the path or starting the viewer is swallowed, so the Help
            // command never throws into the menu; the protocol entry above is written even when no
            // PDF opens.
            try
            {
                // Die aktuelle Assembly-Position
                var assemblyLocation = Assembly.GetExecutingAssembly().Location;

                // Überprüfen, ob die angeforderte Datei existiert
                var filenameWithLanguage = Path.Combine(Path.GetDirectoryName(assemblyLocation), $"{Path.GetFileNameWithoutExtension(assemblyLocation)}-Hilfe_{_configurationModel.Language}.pdf");
                // If the PDF for the configured language is missing, the German help file is
                // opened instead; the German file itself is not checked, so a missing file
                // surfaces as an exception from Process.Start.
                if (!File.Exists(filenameWithLanguage))
                {
                    // Ausweichen auf die deutsche Hilfe-Datei
                    filenameWithLanguage = Path.Combine(Path.GetDirectoryName(assemblyLocation), $"{Path.GetFileNameWithoutExtension(assemblyLocation)}-Hilfe_de.pdf");
                }

                // Anzeige in der standardmäßigen pdf-Anzeige
                Process.Start(filenameWithLanguage);
            }
            catch
            {
                // Fehler beim Öffnen der Hilfe werden ignoriert
            }
        }

        /// <summary>
        /// Ruft die Kontaktaufnahme auf und zeigt bei Misserfolg einen Hinweis an.
        /// </summary>
        private void ExecuteContactUsCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.ContactUs, string.Empty);
            // The dictionary and language are read before the contact attempt so the fallback
            // message can be built without further lookups.
            var textDictionary = DependencyContainer.Instance.Resolve<ITextDictionary>(ProtectedStrings.Get(2206));
            var language = _configurationModel.Language;

            // ContactUs returns false when contact could not be initiated; only then is the
            // fallback message shown, with title and text taken from the text dictionary in the
            // current configuration language.
            if (!DependencyContainer.Instance.Resolve<IContactService>(ProtectedStrings.Get(2206)).ContactUs())
            {
                DependencyContainer.Instance.Resolve<IMessageBoxService>(ProtectedStrings.Get(2206)).Show(textDictionary.Get(1397882912, language), textDictionary.Get(1397882897, language), MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Löst das Ereignis für Anzeige von 'Einstellungen' und die Protokollierung des Aufrufs aus.
        /// </summary>
        private void ExecuteSettingsCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.Settings, string.Empty);

            // The menu always opens settings with tooltips disabled; other callers can pass true
            // to HandleDialogResult directly.
            HandleDialogResult(false);
        }

        /// <summary>
        /// Löst das Ereignis für Anzeige von 'BimMe-Support' und die Protokollierung des Aufrufs aus.
        /// </summary>
        private void ExecuteBIMmeSupportCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.BimMe, string.Empty);

            // BIMme-Support öffnen (die Adresse aus den Einstellungen des Add-ins)
            Process.Start(AppSettings.Instance[ProtectedStrings.Get(4342)]);
        }

        /// <summary>
        /// Löst das Ereignis für Anzeige von 'Kommunikationsmitteilungen' und die Protokollierung des Aufrufs aus.
        /// </summary>
        private void ExecuteCommunicationChannelCommand()
        {
            // Ping ausgeben
            _saCLicensingService.HandleProtocol(AppEventType.CommunicationChannel, string.Empty);

            // Aktion anstoßen
            _newsService.OpenCommunicationChannel();
        }

        /// <summary>
        /// Meldet den Nutzer ab und löst anschließend das Abmeldeereignis aus.
        /// </summary>
        private void ExecuteSignOutCommand()
        {
            // Abmeldung beim Lizenzierungsdienst
            _saCLicensingService.HandleLogOff();

            // Sign-out from the authentication service is wrapped so that a failure there is only
            // logged; the SignedOut event below is raised in every case, after the licensing
            // log-off has already run.
            try
            {
                // Abmeldung beim Anmeldedienst
                DependencyContainer.Instance.Resolve<IAuthenticationService>(ProtectedStrings.Get(2206)).Logout();
            }
            catch (Exception exception)
            {
                // Fehler protokollieren
                Logger.LogError("Could not perform registry clean up. Critical error, do not share the appearing Debug.WriteLine message containing informations about your account as this contains critical information about your account!", exception);
            }

            // Das Abmeldeereignis auslösen
            RaiseSignedOut();
        }

        #endregion UI-COMMANDS

        #endregion METHODEN
    }
}
