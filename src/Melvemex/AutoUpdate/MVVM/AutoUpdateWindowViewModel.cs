/*
 * Drives an update prompt: the constructor checks both version strings, builds the display texts
 * from translations and creates four commands. The download command subscribes to the shared
 * DownloadHelper's progress and completion events and starts an asynchronous download into a temp
 * file. The completion handler unsubscribes. Progress and completion work then runs on the
 * dispatcher captured at construction. On completion the view model either rethrows the download
 * error or launches the file through the shell, after flagging SettingValues and setting
 * DialogResult to false.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;
using System.Web;
using System.Windows;
using System.Windows.Threading;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using Application = System.Windows.Forms.Application;
using Melvemex.FunctionLibrary.Localization.Core;
using STLL.PreCommitted.Terms.Abstraction.Interfaces;

namespace Melvemex.AutoUpdate.MVVM
{
    internal class AutoUpdateWindowViewModel : Apps.PresentationFramework.MVVM.BaseViewModel
    {
        private readonly string _currentVersion;
        private WindowState _currentWindowState;
        private readonly string _installedVersion;
        private bool _isDownloadSelected;
        private int _progressValue;
        /// <summary>
        /// Path of the finished download, set only on successful completion and read by
        /// StartInstaller; null until then.
        /// </summary>
        private string _tempPath;

        /// <summary>
        /// Dispatcher of the constructing thread; download callbacks post their work here so bound
        /// properties change on that thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        public AutoUpdateWindowViewModel(string currentVersion, string installedVersion)
        {
            if (string.IsNullOrWhiteSpace(currentVersion))
                throw new ArgumentNullException(nameof(currentVersion));

            if (string.IsNullOrWhiteSpace(installedVersion))
                throw new ArgumentNullException(nameof(installedVersion));

            ProgressValue = 0;
            _currentWindowState = WindowState.Normal;
            _dispatcher = Dispatcher.CurrentDispatcher;
            _currentVersion = currentVersion;
            _installedVersion = installedVersion;
            // Must follow the version field assignments, because the version summary splices
            // _currentVersion and _installedVersion into the translated template.
            LoadTranslations();

            InitCommands();
        }
        public string AppName { get; internal set; }
        public System.Windows.Input.ICommand CancelCommand { get; private set; }
        public System.Windows.Input.ICommand DownloadCommand { get; private set; }
        public System.Windows.Input.ICommand MinimizeCommand { get; private set; }
        public System.Windows.Input.ICommand OnContentRenderedCommand { get; private set; }
        public string CancelButtonText { get; private set; }
        public string CurrentVersion { get; private set; }

        public WindowState CurrentWindowState
        {
            get => _currentWindowState;
            set
            {
                _currentWindowState = value;
                RaisePropertyChanged(nameof(CurrentWindowState));
            }
        }
        public string DownloadButtonText { get; private set; }

        public string DownloadingText { get; private set; }

        public string InfoVersionsText { get; private set; }

        public string InstalledVersion { get; private set; }
        
        public bool IsDownloadSelected
        {
            get => _isDownloadSelected;
            set
            {
                if (_isDownloadSelected != value)
                {
                    _isDownloadSelected = value;
                    RaisePropertyChanged(nameof(IsDownloadSelected));
                }
            }
        }

        public int ProgressValue
        {
            get => _progressValue;
            set
            {
                if (_progressValue != value)
                {
                    _progressValue = value;
                    RaisePropertyChanged(nameof(ProgressValue));
                }
            }
        }
        public string ReleaseNotesText { get; private set; }

        public string UpdateAvailableWarningText { get; private set; }

        public System.Windows.Forms.WebBrowser WebBrowserReleaseNotes { get; private set; }
        
        private void StartInstaller()
        {
            try
            {
                // UseShellExecute lets the shell decide how to open the downloaded file, which has
                // a GUID name and no extension.
                var startInfo = new ProcessStartInfo
                {
                    FileName = _tempPath,
                    UseShellExecute = true,
                };

                Process.Start(startInfo);
            }
            catch (Win32Exception exception)
            {
                // Passes the original message and its inner exception, not the Win32Exception
                // itself, into a LocalizedException with a message id.
                throw new LocalizedException(1096089610, exception.Message, exception.InnerException);
            }
        }

        private void Cancel()
        {
            // Runs on user cancel and also after every completed download, successful or not.
            SettingValues.IsCanceledDownloadUpdate = true;
            DialogResult = false;
        }

        private void DownloadHelperOnDownloadFileCompleted(object sender,
            DownloadFileCompletedEventArgs e)
        {
            // Unsubscribing here keeps a later DownloadUpdate call from attaching a second copy of
            // each handler to the shared helper.
            SettingValues.DownloadHelper.RemoveProgressChangedHandler(OnDownloadProgressChanged);
            SettingValues.DownloadHelper.RemoveDownloadFileCompletedHandler(DownloadHelperOnDownloadFileCompleted);

            // Handling is posted to the captured dispatcher, since the event may be raised off the
            // UI thread.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => HandleDownloadHelperOnDownloadFileCompleted(e)));
        }

        private void DownloadUpdate()
        {
            IsDownloadSelected = true;

            SettingValues.DownloadHelper.AddProgressChangedHandler(OnDownloadProgressChanged);
            SettingValues.DownloadHelper.AddDownloadFileCompletedHandler(DownloadHelperOnDownloadFileCompleted);

            // A new GUID-named file in the user temp directory, so each attempt writes a fresh
            // file.
            var downloadPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            SettingValues.DownloadHelper.DownloadFileAsync(SettingValues.LatestUpdateAssetUri, downloadPath);
        }

        private void HandleDownloadHelperOnDownloadFileCompleted(DownloadFileCompletedEventArgs e)
        {
            if (e.Exception != null)
            {
                Cancel();
                // Rethrows on the dispatcher thread with the original stack trace, after Cancel
                // has already set the flag and DialogResult.
                ExceptionDispatchInfo.Capture(e.Exception).Throw();
                return;
            }

            // Stored before StartInstaller, which reads _tempPath; Cancel runs in between, so
            // DialogResult is false before the installer starts.
            _tempPath = e.DownloadedFileFullPath;
            Cancel();
            StartInstaller();
        }

        private void InitCommands()
        {
            // The content-rendered command passes its parameter straight to
            // ReleaseNotesHelper.LoadReleaseNotes; the others ignore theirs.
            OnContentRenderedCommand = new DelegateCommand(ReleaseNotesHelper.LoadReleaseNotes, null);
            CancelCommand = new DelegateCommand(m => Cancel(), null);
            DownloadCommand = new DelegateCommand(m => DownloadUpdate(), null);
            MinimizeCommand = new DelegateCommand(m => MinimizeWindow(), null);
        }

        private void LoadTranslations()
        {
            string languageCurrent = TranslationManager.LanguageCurrent;

            // The translated string is used as an AppSettings key, giving a template with two '|'
            // separators, e.g. 'Current: |, installed: |.' becomes 'Current: 2.1, installed:
            // 2.0.'; fewer than three parts throws IndexOutOfRangeException.
            string infoVersiosText = AppSettings.Instance[TranslationManager.Translate(languageCurrent, 1096089606)];
            string[] parts = infoVersiosText.Split(new[] { "|" }, StringSplitOptions.None);

            InfoVersionsText = parts[0] + _currentVersion + parts[1] + _installedVersion + parts[2];

            ReleaseNotesText = TranslationManager.Translate(languageCurrent, 1096089607);
            UpdateAvailableWarningText = TranslationManager.Translate(languageCurrent, 1096089603);
            DownloadingText = TranslationManager.Translate(languageCurrent, 1096089609);
            CancelButtonText = TranslationManager.Translate(languageCurrent, 1096089605);
            DownloadButtonText = TranslationManager.Translate(languageCurrent, 1096089608);
        }
        
        private void MinimizeWindow()
        {
            CurrentWindowState = WindowState.Minimized;
        }

        private void OnDownloadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressValue is set on the dispatcher thread and notifies bindings only when the
            // percentage changes.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => SetProgress(e.ProgressPercentage)));
        }

        private void SetProgress(int progressPercentage)
        {
            ProgressValue = progressPercentage;
        }
    }
}
