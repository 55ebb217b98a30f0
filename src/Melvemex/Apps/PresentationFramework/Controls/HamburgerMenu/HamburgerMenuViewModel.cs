/*
 * Supplies the captions and commands that a hamburger menu view binds to, as an abstract base that
 * derived view models complete. The constructor first loads the menu captions, all but one from
 * the HamburgerMenu resources. It then builds HideGetStartedToolTip, the only command this class
 * creates, which clears IsFirstApplicationRun. The menu action commands, ClientEmail,
 * UnreadNewsCountForMenuItem and UserIsContact are abstract, so each derived class decides how
 * they are stored and whether they notify.
 */
using System.Diagnostics.CodeAnalysis;
using Melvemex.Apps.PresentationFramework.MVVM;
using Melvemex.Hive.Contracts.Core;


namespace Melvemex.Apps.PresentationFramework.Controls.HamburgerMenu
{
    public abstract class HamburgerMenuViewModel : BaseViewModel
    {
        string _aboutMenuItemText;
        string _bimMeSupportMenuItemText;
        string _communicationChannelMenuItemText;
        string _contactUsMenuItemText;
        string _documentationMenuItemText;
        string _getStarted;
        string _helpMenuItemText;
        RelayCommand _hideGetStartedToolTip;
        bool _isFirstApplicationRun;
        string _settingsMenuItemText;
        string _signOutMenuItemText;
        /// <summary>
        /// This runs before the derived constructor body, so the captions and the tooltip command
        /// are already set when the derived class begins its own setup.
        /// </summary>
        protected HamburgerMenuViewModel()
        {
            InitializeProperties();
            InitializeCommands();
        }
        /// <summary>
        /// This base never assigns or invokes the menu action commands, so a view bound to one gets
        /// whatever the derived class provides.
        /// </summary>
        public abstract RelayCommand AboutCommand { get; set; }

        public abstract RelayCommand BIMmeSupportCommand { get; set; }

        public abstract RelayCommand CommunicationChannelCommand { get; set; }

        public abstract RelayCommand ContactUsCommand { get; set; }

        public abstract RelayCommand DocumentationCommand { get; set; }

        public abstract RelayCommand SettingsCommand { get; set; }

        public abstract RelayCommand SignOutCommand { get; set; }

        public string AboutMenuItemText
        {
            get
            {
                return _aboutMenuItemText;
            }
            set
            {
                _aboutMenuItemText = value;
                RaisePropertyChanged(nameof(AboutMenuItemText));
            }
        }

        public string BIMmeSupportMenuItemText
        {
            get
            {
                return _bimMeSupportMenuItemText;
            }
            set
            {
                _bimMeSupportMenuItemText = value;
                RaisePropertyChanged(nameof(BIMmeSupportMenuItemText));
            }
        }

        public string CommunicationChannelMenuItemText
        {
            get
            {
                return _communicationChannelMenuItemText;
            }
            set
            {
                _communicationChannelMenuItemText = value;
                RaisePropertyChanged(nameof(CommunicationChannelMenuItemText));
            }
        }

        public string ContactUsMenuItemText
        {
            get
            {
                return _contactUsMenuItemText;
            }
            set
            {
                _contactUsMenuItemText = value;
                RaisePropertyChanged(nameof(ContactUsMenuItemText));
            }
        }

        public string DocumentationMenuItemText
        {
            get
            {
                return _documentationMenuItemText;
            }
            set
            {
                _documentationMenuItemText = value;
                RaisePropertyChanged(nameof(DocumentationMenuItemText));
            }
        }

        public string GetStarted
        {
            get
            {
                return _getStarted;
            }
            set
            {
                _getStarted = value;
                RaisePropertyChanged(nameof(GetStarted));
            }

        }
        /// <summary>
        /// Like UnreadNewsCountForMenuItem and UserIsContact, storage and change notification for
        /// this value come entirely from the derived class.
        /// </summary>
        public abstract string ClientEmail
        {
            get; set;
        }

        public string HelpMenuItemText
        {
            get
            {
                return _helpMenuItemText;
            }
            set
            {
                _helpMenuItemText = value;
                RaisePropertyChanged(nameof(HelpMenuItemText));
            }
        }

        /// <summary>
        /// The setter raises no notification, but the value is assigned during construction, before
        /// any view can bind to the instance, so bindings still see the command.
        /// </summary>
        public RelayCommand HideGetStartedToolTip
        {
            get
            {
                return _hideGetStartedToolTip;
            }
            set
            {
                _hideGetStartedToolTip = value;
            }
        }
        /// <summary>
        /// Virtual, so a derived class can keep the flag elsewhere; HideGetStartedToolTipExecuted
        /// writes through this property, so an override also receives that false assignment. The
        /// backing field stays false until something sets it.
        /// </summary>
        public virtual bool IsFirstApplicationRun
        {
            get
            {
                return _isFirstApplicationRun;
            }

            set
            {
                _isFirstApplicationRun = value;
                RaisePropertyChanged(nameof(IsFirstApplicationRun));
            }
        }

        public string SettingsMenuItemText
        {
            get
            {
                return _settingsMenuItemText;
            }
            set
            {
                _settingsMenuItemText = value;
                RaisePropertyChanged(nameof(SettingsMenuItemText));
            }
        }

        public string SignOutMenuItemText
        {
            get
            {
                return _signOutMenuItemText;
            }
            set
            {
                _signOutMenuItemText = value;
                RaisePropertyChanged(nameof(SignOutMenuItemText));
            }
        }
        public abstract int UnreadNewsCountForMenuItem
        {
            get;set;
        }
        public abstract bool UserIsContact
        {
            get; set;
        }
        /// <summary>
        /// Protected, so a derived class can call it again to reapply the captions, each assignment
        /// raising its own change notification; the communication channel caption is a fixed
        /// literal rather than a resource string.
        /// </summary>
        protected void InitializeProperties()
        {
            SettingsMenuItemText = Properties.HamburgerMenu.MilitoMenu_Settings;
            SignOutMenuItemText = Properties.HamburgerMenu.MilitoMenu_SignOut;
            AboutMenuItemText = Properties.HamburgerMenu.MilitoMenu_About;
            HelpMenuItemText = Properties.HamburgerMenu.MilitoMenu_Help;
            DocumentationMenuItemText = Properties.HamburgerMenu.MilitoMenu_Documentation;
            ContactUsMenuItemText = Properties.HamburgerMenu.MilitoMenu_ContactUs;
            BIMmeSupportMenuItemText = Properties.HamburgerMenu.MilitoMenu_BIMmeSupport;
            CommunicationChannelMenuItemText = "Communication Channel";
            GetStarted = Properties.HamburgerMenu.MilitoMenu_GetStarted;
        }
        void InitializeCommands()
        {
            HideGetStartedToolTip = new RelayCommand(HideGetStartedToolTipExecuted, null);
        }

        /// <summary>
        /// Dismissing the tooltip only clears the first-run flag; a view bound to
        /// IsFirstApplicationRun reacts through the change notification the setter raises.
        /// </summary>
        void HideGetStartedToolTipExecuted()
        {
            IsFirstApplicationRun = false;
        }
    }
}
