/*
 * Backs a settings dialog for language, localization and proxy credentials. The constructor copies
 * current values from the shared settings manager, and the view edits those copies. Save writes
 * back only the values that differ, persists them and closes the dialog with a true result, while
 * Cancel closes it with a false result and writes nothing. Save is enabled on the first run, or
 * whenever an edited value differs from the stored one. Labels are translated once, in the stored
 * language, when the dialog opens.
 */
using System.Collections.Generic;
using Commands;
using Composition;
using EncodedStrings;
using SecurityHelpers;
using SettingsSystem;
using Melvemex.Apps.PresentationFramework.MVVM;
using TranslationSystem;
using SecureString = System.Security.SecureString;
using ImageSource = System.Windows.Media.ImageSource;
using SettingsManager = Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager;
using TranslationManager = Melvemex.FunctionLibrary.Localization.Core.TranslationManager;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public partial class SettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Taken from the constructor argument. When true, Save stays enabled even if nothing was
        /// edited.
        /// </summary>
        private readonly bool _isFirstApplicationRun;
        private string _currentLanguage;
        private string _currentLocalization;
        /// <summary>
        /// The edited proxy password, replaced by whatever the password-changed command passes in.
        /// It is never exposed as text.
        /// </summary>
        private SecureString _proxyPassword;

        private readonly SettingsManager _settingsManager;
        private readonly TranslationManager _translationManager;

        public SettingsViewModel(bool firstApplicationRun)
        {
            Protection.RuntimeGuard.Initialize();
            // Both services are resolved with the same string-table key, and they must be in place
            // before LoadStrings runs, because LoadStrings reads the stored language.
            _settingsManager = ServiceContainer.Instance.Resolve<SettingsManager>(StringTable.Decode(2206));
            _translationManager = ServiceContainer.Instance.Resolve<TranslationManager>(StringTable.Decode(2206));
            LoadStrings();
            InitCommands();

            // Editable values start equal to the stored ones, so CanExecuteSaveSettings reports no
            // difference until something is edited.
            Languages = _settingsManager.Languages;
            Localizations = _settingsManager.Localizations;
            CurrentLanguage = _settingsManager.Language;
            CurrentLocalization = _settingsManager.Localization;
            ProxyUserName = _settingsManager.ProxyUserName;
            _proxyPassword = _settingsManager.ProxyPassword;
            _isFirstApplicationRun = firstApplicationRun;
        }

        public override ImageSource ApplicationIcon => ApplicationIcons.ApplicationIcon;
        public string CancelButtonText { get; private set; }
        public string ContentWarningText { get; private set; }
        public string CountryLabelText { get; private set; }

        public string CurrentLanguage
        {
            get => _currentLanguage;

            set
            {
                // Returning early on equal values avoids a redundant change notification; the
                // CurrentLocalization setter does the same.
                if (_currentLanguage == value)
                {
                    return;
                }

                _currentLanguage = value;
                RaisePropertyChanged(StringTable.Decode(6530));
            }
        }

        public string CurrentLocalization
        {
            get => _currentLocalization;

            set
            {
                if (_currentLocalization == value)
                {
                    return;
                }

                _currentLocalization = value;
                RaisePropertyChanged(StringTable.Decode(6564));
            }
        }

        /// <summary>
        /// Set to true only by SaveSettings when the language really changed, and never reset in
        /// this class, so callers can read it after the dialog closes.
        /// </summary>
        public bool LanguageChanged { get; private set; }
        public string LanguageLabelText { get; private set; }
        public Dictionary<string, string> Languages { get; }
        public bool LocalizationChanged { get; private set; }
        public string LocalizationLabelText { get; private set; }
        public Dictionary<string, string> Localizations { get; }
        public string ProxyAuthenticationLabelText { get; private set; }

        /// <summary>
        /// Yields an empty string when no password is set and otherwise a constant string from the
        /// string table. The text never depends on the password's characters.
        /// </summary>
        public string ProxyPassword => _proxyPassword == null || _proxyPassword.Length == 0
                                            ? string.Empty
                                            : StringTable.Decode(6606);

        public string ProxyPasswordLabelText { get; private set; }
        public string ProxyUserName { get; set; }
        public string ProxyUserNameLabelText { get; private set; }
        public string SaveButtonText { get; private set; }

        private void Cancel()
        {
            // Closes the dialog as rejected without touching the settings manager, so any edits
            // are discarded.
            DialogResult = false;
        }

        private bool CanExecuteSaveSettings()
        {
            // Example: on a later run with every field unchanged this returns false and Save is
            // disabled; editing only the proxy user name makes it return true.
            return _isFirstApplicationRun
                   || CurrentLanguage != _settingsManager.Language
                   || CurrentLocalization != _settingsManager.Localization
                   || ProxyUserName != _settingsManager.ProxyUserName
                   || !SecureStringExtensions.IsEqualTo(_proxyPassword, _settingsManager.ProxyPassword);
        }

        private void InitCommands()
        {
            ProxyPasswordChangedCommand = new RelayCommand<object>(ProxyPasswordChangedHandler, null);
            CancelCommand = new RelayCommand(Cancel, null);
            SaveCommand = new RelayCommand(SaveSettings, CanExecuteSaveSettings);
        }

        private void LoadStrings()
        {
            var language = _settingsManager.Language;
            // Uses the language stored at construction, so picking another language in the dialog
            // does not re-translate these labels.
            WindowTitle = _translationManager.Get(1397882926, language);
            CountryLabelText = _translationManager.Get(1397882994, language);
            LanguageLabelText = _translationManager.Get(1397882908, language);
            ContentWarningText = _translationManager.Get(1397882927, language);
            ProxyUserNameLabelText = _translationManager.Get(1397882950, language);
            ProxyPasswordLabelText = _translationManager.Get(1397882918, language);
            LocalizationLabelText = _translationManager.Get(1397882909, language);
            ProxyAuthenticationLabelText = _translationManager.Get(1397882921, language);
            SaveButtonText = _translationManager.Get(1397882924, language);
            CancelButtonText = _translationManager.Get(1095761926, language);
        }

        private void ProxyPasswordChangedHandler(object pw)
        {
            // The command parameter must be a SecureString or null; any other type makes the cast
            // throw InvalidCastException.
            _proxyPassword = (SecureString)pw;
        }

        private void SaveSettings()
        {
            // Each value is written only when it differs from the stored one. The two changed
            // flags record language and localization changes for the caller.
            if (_settingsManager.Language != CurrentLanguage)
            {
                _settingsManager.Language = CurrentLanguage;
                LanguageChanged = true;
            }

            if (_settingsManager.Localization != CurrentLocalization)
            {
                _settingsManager.Localization = CurrentLocalization;
                LocalizationChanged = true;
            }

            if (_settingsManager.ProxyUserName != ProxyUserName)
            {
                _settingsManager.ProxyUserName = ProxyUserName;
            }

            if (!SecureStringExtensions.IsEqualTo(_settingsManager.ProxyPassword, _proxyPassword))
            {
                _settingsManager.ProxyPassword = _proxyPassword;
            }

            // Runs even when nothing differed, which happens when a first run enables Save with
            // unchanged values.
            _settingsManager.Save();
            // Set only after persisting, so an exception from Save leaves the dialog open instead
            // of closing it as accepted.
            DialogResult = true;
        }
    }
}
