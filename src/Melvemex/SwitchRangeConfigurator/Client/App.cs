/*
 * Wires the add-in into Revit. OnStartup builds the add-in's services and registers them in the
 * AppConfigHelper container, mostly under one resource key. It also subscribes a colour fix for
 * opened documents and a license-validated callback, then puts a split button with a create and an
 * edit command on a ribbon panel. The static fields that startup fills (UI application, ribbon
 * manager, main-thread dispatcher) are read later by the event handlers, so OnStartup must run
 * before either handler fires. OnShutdown detaches both subscriptions.
 */
namespace Melvemex.SwitchRangeConfigurator.Client
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;

    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Events;
    using Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem;

    using Melvemex.AutoUpdateSystem.SkdBls;
    using Melvemex.SharedUtilities;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Contact;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.InformationService;
    using Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces;
    using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.BL;
    using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.UL;

    using ComponentManager = Autodesk.Windows.ComponentManager;

    /// <summary>
    /// All state is static, so every call shares the one ribbon manager, application and dispatcher
    /// that OnStartup stores.
    /// </summary>
    public static class App
    {
        #region 1 Variables

        /// <summary>
        /// Created during the ribbon setup in OnStartup; Instance_ConnectionChanged later uses it
        /// to switch the panel.
        /// </summary>
        private static IRibbonManager _ribbonManager;
        /// <summary>
        /// Kept so ChangeVisibilityOfAllRevitTabs can read the ribbon panels after OnStartup has
        /// returned.
        /// </summary>
        private static UIControlledApplication _uiControlledApplication;
        /// <summary>
        /// Dispatcher of the thread that ran OnStartup; the license callback posts its ribbon and
        /// dialog work here.
        /// </summary>
        private static System.Windows.Threading.Dispatcher _mainDispatcher;

        /// <summary>
        /// Base address for the ServiceClient. The setting under key resource 3040 wins when it
        /// holds any non-whitespace text; a null, empty or blank value such as "  " falls back to
        /// resource 3050.
        /// </summary>
        private static string ServiceUrl
        {
            get
            {
                string serviceUrlFromConfig = AppSettings.Instance[StringResources.Get(3040)];
                if (!string.IsNullOrWhiteSpace(serviceUrlFromConfig))
                {
                    return serviceUrlFromConfig;
                }

                return StringResources.Get(3050);
            }
        }

        /// <summary>
        /// Resolved the same way as ServiceUrl: the setting under resource 3116 first, resource
        /// 3126 as the fallback.
        /// </summary>
        private static string SubscriptionServerUrl
        {
            get
            {
                string serviceUrlFromConfig = AppSettings.Instance[StringResources.Get(3116)];
                if (!string.IsNullOrWhiteSpace(serviceUrlFromConfig))
                {
                    return serviceUrlFromConfig;
                }

                return StringResources.Get(3126);
            }
        }

        #endregion


        #region 3 Public methods

        /// <summary>
        /// Undoes startup's subscriptions. A freshly created delegate removes the one added in
        /// OnStartup, because delegates for the same static method compare equal. Removing a
        /// handler that Instance_ConnectionChanged already removed has no effect. Always reports
        /// Succeeded.
        /// </summary>
        public static Result OnShutdown(UIControlledApplication a)
        {
            var result = Result.Succeeded;

            // Resolves the helper under the same key it was registered with during startup.
            AppConfigHelper.Instance.Resolve<IAppUpdateManagerHelper>(StringResources.Get(2206))
                .RemoveLicenseValidatedHandler(new EventHandler(Instance_ConnectionChanged));
            a.ControlledApplication.DocumentOpened -= new EventHandler<Autodesk.Revit.DB.Events.DocumentOpenedEventArgs>(EnsureSharedByMaterialExistance);
            return result;
        }

        /// <summary>
        /// Builds the services and then the ribbon, in order. Every step sits in one try block, so
        /// the first exception is logged, the rest of the setup is skipped and Failed is returned.
        /// </summary>
        public static Result OnStartup(UIControlledApplication a)
        {
            var result = Result.Succeeded;

            // Stored before the try block, so these are set even if a later setup step fails.
            _uiControlledApplication = a;
            // CurrentDispatcher returns the calling thread's dispatcher, creating one if needed;
            // the license callback later marshals back to it.
            _mainDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            try
            {
                // Use Path.GetFileName so the filename includes file extension
                var addInName = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                // Every document opened from now on gets its material colour checked; OnShutdown
                // removes this subscription.
                a.ControlledApplication.DocumentOpened += new EventHandler<Autodesk.Revit.DB.Events.DocumentOpenedEventArgs>(EnsureSharedByMaterialExistance);

                var brandingLocalizations =
                    AppConfigHelper.Instance.Resolve<AppSettings.ApplicationInfo>(StringResources.Get(2206));
                // The configurator dialog asks for it without a key.
                AppConfigHelper.Instance.Register(typeof(AppSettings.ApplicationInfo), brandingLocalizations);

                // Each RegisterComponents call pairs the container key, the type callers resolve
                // by, and the instance. Several instances below are registered under more than one
                // type.
                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IBrandingManager),
                    new BrandingManager());

                // Carries the app name, localizations, languages and pilot flag. Its Localization
                // and Language, and the update date set below, feed the communication channel and
                // choose the ribbon's branding.
                var bmsevt = new BrandingManagerSettedEvent(
                    brandingLocalizations.AppGenericName,
                    brandingLocalizations.Localizations,
                    brandingLocalizations.Languages,
                    brandingLocalizations.IsPilot);

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IBrandingManagerSettedEvent),
                    bmsevt);

                // Requests pass through the handlers outermost first: logging, then exception
                // handling, then the default handler that sends them. Client id, scope and secret
                // come from the branding info, the base address from ServiceUrl.
                IServiceClient svcrc = new ServiceClient(
                        new ClientRequestContext
                        {
                            ClientId = brandingLocalizations.ClientId,
                            Scope = brandingLocalizations.StsLoginScope,
                            ClientSecret = brandingLocalizations.ClientSecret,
                            ServiceUrl = ServiceUrl
                        },
                        new LoggingDelegatingHandler(new ExceptionDelegatingHandler(new DefaultHttpMessageHandler())),
                        ComponentManager.ApplicationWindow);

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IServiceClient),
                    svcrc);

                // The commands sign the user in at the sign-in service's authority (setting
                // "SignInAuthority"), read the user's settings, learn of updates from the update
                // server and from their requests, and know a picked switch range by its parts.
                RegisterSignIn(new Melvemex.CrossCutting.Authentication.Options.AuthenticationClientOptions { ClientId = brandingLocalizations.ClientId, ClientSecret = brandingLocalizations.ClientSecret, Scope = brandingLocalizations.StsLoginScope, ServiceUrl = AppSettings.Instance["SignInAuthority"] }, ComponentManager.ApplicationWindow);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(ITranslationManager), new Melvemex.FunctionLibrary.Localization.Core.TranslationManager());
                // One UserSettings object is registered as both UserSettings and
                // ISettingsProvider, so both resolve to the same state.
                var settingsManager = new UserSettings(brandingLocalizations.AppGenericName, brandingLocalizations.Localizations, brandingLocalizations.Languages, brandingLocalizations.IsPilot);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(UserSettings), settingsManager);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(ISettingsProvider), settingsManager);
                RegisterUpdateChecker(brandingLocalizations.AppGenericName, new UpdateClient.UpdateWindowNotifier());
                // One matcher answers both the family filter and the filter matcher interfaces.
                var partMatcher = new SwitchRangeServices.SwitchRangePartMatcher();
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(SwitchRangeServices.IFamilyFilter), partMatcher);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(SwitchRangeServices.IFilterMatcher), partMatcher);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(SwitchRangeServices.IPropertiesProvider), new SwitchRangeServices.SwitchRangePropertiesProvider());
                // Registered under the main key; the message box service under the ApplicationInfo
                // key below is a separate object bound to the Revit main window.
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(IMessageBoxService), new MessageBoxServices.MessageBoxService());
                // The dialog's own messages open over Revit's main window, under the key it registers
                // that window again by when the localization changes.
                AppConfigHelper.Instance.RegisterComponents(nameof(AppSettings.ApplicationInfo), typeof(IMessageBoxService), new OwnerWindow(ComponentManager.ApplicationWindow));
                AppConfigHelper.Instance.RegisterComponents(nameof(AppSettings.ApplicationInfo), typeof(AppSettings.ApplicationInfo), brandingLocalizations);

                // The news up to the date the user's settings keep (the side menu saves it there)
                // has been shown.
                bmsevt.CommunicationChannelUpdateDate = settingsManager.CommunicationChannelUpdateDate;
                // Uses the same service client, so its calls share that client's base address and
                // credentials.
                ICommunicationChannelClient communicationChannelClient = new CommunicationChannelClient(svcrc);

                // Must follow the update date assignment above, since the channel takes the date
                // when it is constructed. The news service registration after it resolves this
                // same instance, so the order is fixed. The authorized handler wraps a fresh
                // logging and exception chain.
                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(ICommunicationChannel),
                    new CommunicationChannel(
                        bmsevt.CommunicationChannelServerUrl,
                        bmsevt.CommunicationChannelUpdateDate,
                        communicationChannelClient,
                        svcrc.CreateAuthorizedHandler(new LoggingDelegatingHandler(new ExceptionDelegatingHandler(new DefaultHttpMessageHandler()))),
                        bmsevt.Localization,
                        bmsevt.Language,
                        ComponentManager.ApplicationWindow,
                        30,
                        20));
                // The side menu reads the same channel's news as its news service.
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(INewsService), AppConfigHelper.Instance.Resolve<ICommunicationChannel>(StringResources.Get(2206)));

                // One dialog service, parented to Revit's main window, backs
                // IBrandingDialogService, IDialogService and the update manager below. The license
                // callback resolves it to show notifications.
                IBrandingDialogService dialogService = new BrandingDialogService(ComponentManager.ApplicationWindow);

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IBrandingDialogService),
                    dialogService);

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IDialogService),
                    dialogService);

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(ICustomerLicenseInfoProvider),
                    new CustomerLicenseInfoProvider(new HashingService()));

                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(ICustomerLicenseInfoStore),
                    new CustomerLicenseInfoStore());

                // The same reporter answers both IUsageReporter and ISaCLicensingService.
                var usageReporter = new UsageReporter();
                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IUsageReporter),
                    usageReporter);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(ISaCLicensingService), usageReporter);
                AppConfigHelper.Instance.RegisterComponents(StringResources.Get(2206), typeof(IContactService), new ContactService());

                // Hands the running Revit application and its main window to RevitHost before the
                // ribbon is built.
                RevitHost.Initialize(new UiControlledApplicationAdapter(a).GetApplication(), ComponentManager.ApplicationWindow);

                // Records the host's Revit version number.
                RevitVersionHelper.Initialise(a.ControlledApplication.VersionNumber);

                // Checks AutoUpdateUrl for newer versions of this assembly under the app's generic
                // name and reports through the dialog service. Its own HTTP calls go through
                // another logging and exception chain.
                IAppUpdateManagerHelper appUpdateManagerHelper = new AppUpdateManagerHelper(
                    new UpdateCheckerOptions(brandingLocalizations.AutoUpdateUrl, Assembly.GetExecutingAssembly(), brandingLocalizations.AppGenericName),
                    (IDialogService)dialogService,
                    0,
                    new LoggingDelegatingHandler(new ExceptionDelegatingHandler(new DefaultHttpMessageHandler())));

                // Subscribed before registration. The handler resolves this helper back from the
                // container to unsubscribe, which works once the registration below has run.
                appUpdateManagerHelper.AddLicenseValidatedHandler(new EventHandler(Instance_ConnectionChanged));
                AppConfigHelper.Instance.RegisterComponents(
                    StringResources.Get(2206),
                    typeof(IAppUpdateManagerHelper),
                    appUpdateManagerHelper);

                var converter = new ImageToBitmapSourceConverter();

                // The panel comes from the tab and panel names in resources 3250 and 3274;
                // ChangeVisibilityOfAllRevitTabs looks panels up by these same names.
                _ribbonManager = new RibbonManager(a, StringResources.Get(2206));
                var ribbonPanel = _ribbonManager.GetOrCreatePanel(StringResources.Get(3250), StringResources.Get(3274));

                // Passing true only chooses which items get hidden. Visible items whose names
                // start with the app-name prefix plus resource 4300 or 7324 are hidden before this
                // add-in's own button is added.
                ChangeVisibilityOfAllRevitTabs(true);
                // Split button name: resource 3304 plus the add-in file name with its extension.
                // The false branch of ChangeVisibilityOfAllRevitTabs later finds this button by
                // that file-name ending.
                var fileName = StringResources.Get(3304) + addInName;

                // Texts and images for the localization that bmsevt currently holds.
                var brandingLocs = brandingLocalizations.BrandingLocalizations.GetByLocalizationKey(bmsevt.Localization);

                var splitButtonData = new SplitButtonData(fileName, brandingLocs.RibbonAppName);
                var splitButton = ribbonPanel.AddItem(splitButtonData) as SplitButton;
                // With synchronization off, the split button keeps its own name and logo instead
                // of taking on those of the last pushed button.
                splitButton.IsSynchronizedWithCurrentItem = false;
                // Set the images shown on button
                var ribbonLogo = converter.Convert(brandingLocs.RibbonLogo, null, null, null) as System.Windows.Media.Imaging.BitmapSource;
                // The same logo serves both the large and the small image.
                splitButton.LargeImage = ribbonLogo;
                splitButton.Image = ribbonLogo;

                // Get current assembly path to add commands to the split button
                var thisAssemblyPathExtCreateSwitchRange = typeof(ExternalCommandCreateSwitchRange);

                // Create PUSH BUTTON #1 and configure it
                var buttonDataExtCmdCreateStabiSchalter = new PushButtonData(
                                                                StringResources.Get(3336) + thisAssemblyPathExtCreateSwitchRange.Name,
                                                                brandingLocs.RibbonAppName,
                                                                thisAssemblyPathExtCreateSwitchRange.Assembly.Location,
                                                                thisAssemblyPathExtCreateSwitchRange.FullName);
                // Revit runs the command by loading the class named by FullName from the assembly
                // at Location, so both must match the compiled command type.
                var extCmdCreateStabiSchalter = splitButton.AddPushButton(buttonDataExtCmdCreateStabiSchalter);
                // The tooltip comes from LocalizedText, while the caption is the branded app name.
                extCmdCreateStabiSchalter.ToolTip = LocalizedText.Get(1397882883);
                extCmdCreateStabiSchalter.Image = converter.Convert(brandingLocs.RibbonIcon, null, null, null) as System.Windows.Media.Imaging.BitmapSource;
                extCmdCreateStabiSchalter.LargeImage = converter.Convert(brandingLocs.RibbonLogo, null, null, null) as System.Windows.Media.Imaging.BitmapSource;

                // Get current assembly path to add commands to the split button
                var thisAssemblyPathExtEditSwitchRange = typeof(ExternalCommandEditSwitchRange);

                // Create PUSH BUTTON #2 and configure it
                var buttonDataExtCmdEditStabiSchalter = new PushButtonData(
                                                            StringResources.Get(3336) + thisAssemblyPathExtEditSwitchRange.Name,
                                                            LocalizedText.Get(1397882882),
                                                            thisAssemblyPathExtEditSwitchRange.Assembly.Location,
                                                            thisAssemblyPathExtEditSwitchRange.FullName);
                // The edit button uses the same localized text for its caption and its tooltip.
                var extCmdEditStabiSchalter = splitButton.AddPushButton(buttonDataExtCmdEditStabiSchalter);
                extCmdEditStabiSchalter.ToolTip = LocalizedText.Get(1397882882);
                extCmdEditStabiSchalter.Image = converter.Convert(brandingLocs.RibbonIcon, null, null, null) as System.Windows.Media.Imaging.BitmapSource;
                extCmdEditStabiSchalter.LargeImage = converter.Convert(brandingLocs.RibbonLogo, null, null, null) as System.Windows.Media.Imaging.BitmapSource;

                BrandManager.ChangeApplicationNameAndIcons(a.ControlledApplication);
                // UpdatePanel gets panel resource 3346 here, and 3274 in the license callback.
                _ribbonManager.UpdatePanel(StringResources.Get(3250), StringResources.Get(3346));

                UpdateCheckerAppConfig();
            }
            catch (Exception exception)
            {
                // Logs under resource 2972 and returns Failed. Anything registered before the
                // failure stays registered.
                LogMessage.Error(StringResources.Get(2972), exception);
                result = Result.Failed;
            }

            return result;
        }

        /// <summary>
        /// Registers the user's sign-in through the browser, with these settings, as the commands'
        /// sign-in service.
        /// </summary>
        public static void RegisterSignIn(Melvemex.CrossCutting.Authentication.Options.AuthenticationClientOptions options, IntPtr ownerWindow)
        {
            // Registers under IAuthenticationService a manager built from the shared logger, an
            // identity server client owned by the given window, and the same options.
            AppConfigHelper.Instance.RegisterComponents(
                StringResources.Get(2206),
                typeof(Authentication.IAuthenticationService),
                new Melvemex.CrossCutting.Authentication.DefaultAuthenticationItemsManager(CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.CurrentLogger, new GJJALHMJMKOKBGLDJNDBJJCGKMGDHBHPJKFM.IdentityServerClient(options, ownerWindow), options));
        }

        /// <summary>
        /// Registers the commands' update check: the appcast of the setting "UpdateAppcast" against
        /// this assembly's version, a newer one told to the user through this notifier.
        /// </summary>
        public static void RegisterUpdateChecker(string applicationName, KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE.IUpdateNotifier notifier)
        {
            // The executing assembly supplies the version to compare against, and its Location
            // supplies the install path.
            var assembly = Assembly.GetExecutingAssembly();
            // Registered under the concrete UpdateChecker type. The appcast address comes from the
            // setting "UpdateAppcast" with no fallback.
            AppConfigHelper.Instance.RegisterComponents(
                StringResources.Get(2206),
                typeof(UpdateChecker),
                new UpdateClient.UpdateService(new UpdateClient.UpdateParameters(AppSettings.Instance["UpdateAppcast"], assembly, applicationName, assembly.Location), notifier));
        }
        #endregion

        #region 4 Helper methods

        /// <summary>
        /// Family documents and a null sender are skipped. In a project, the material named by
        /// resource 7278 gets its colour set to RGB 79,79,79 unless it already has it. Example: a
        /// match coloured 80,79,79 is reset inside a transaction, while one at 79,79,79 is filtered
        /// out and no transaction is opened.
        /// </summary>
        private static void EnsureSharedByMaterialExistance(object sender, Autodesk.Revit.DB.Events.DocumentOpenedEventArgs e)
        {
            // A null document passes this check.
            if (e.Document != null && e.Document.IsFamilyDocument)
            {
                return;
            }

            if (sender is null)
            {
                return;
            }

            var doc = e.Document;

            // Collects every material element of the document.
            var materials = new Autodesk.Revit.DB.FilteredElementCollector(doc)
                .OfClass(typeof(Autodesk.Revit.DB.Material)).ToElements().Cast<Autodesk.Revit.DB.Material>();

            // SingleOrDefault gives null when nothing matches and throws when two or more
            // materials have the name and a colour other than 79,79,79.
            var sharedByMaterial = materials.Where(material => material.Name == StringResources.Get(7278))
                .Where(material => material.Color.Red != 79 || material.Color.Green != 79 ||
                                   material.Color.Blue != 79).SingleOrDefault();

            // Nothing to change, so no transaction is opened.
            if (sharedByMaterial is null)
            {
                return;
            }

            var trAct = StringResources.Get(3390);

            // The colour change needs an open transaction; TransactionHelper.Wrap runs it under
            // the name from resource 3390.
            TransactionHelper.Wrap(doc, trAct, () =>
                {
                    sharedByMaterial.Color = new Autodesk.Revit.DB.Color(79, 79, 79);
                });
        }

        private static void UpdateCheckerAppConfig()
        {
        }

        /// <summary>
        /// Only ever hides items. The parameter selects which visible items on tab 3250's panels
        /// 3346 and 3274 are collected, and each collected item gets Visible = false. Any exception
        /// inside is swallowed, so a missing tab or panel does not fail startup or the license
        /// callback.
        /// </summary>
        private static void ChangeVisibilityOfAllRevitTabs(bool visible)
        {
            var fileName = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
            // Builds the same string as the split button name in OnStartup.
            var addInNamePart = StringResources.Get(3304) + fileName;

            try
            {
                var ribbonPanels = _uiControlledApplication.GetRibbonPanels(StringResources.Get(3250));
                var panels = new System.Collections.Generic.List<RibbonPanel>()
                {
                    ribbonPanels.FirstOrDefault(it => it.Name.Equals(StringResources.Get(3346))),
                    ribbonPanels.FirstOrDefault(it => it.Name.Equals(StringResources.Get(3274))),
                };

                // FirstOrDefault yields null for an absent panel; removing those leaves only
                // existing panels to scan.
                panels.RemoveAll(item => item is null);

                // Takes the text before the first underscore of that name, or the whole name when
                // it has none, as the prefix that item names are matched against.
                var ribbonAppName = addInNamePart.Split('_').ElementAt(0);

                var ribbonItems = new System.Collections.Generic.List<RibbonItem>();
                foreach (var ribbonPanel in panels)
                {
                    // True collects names starting with the prefix plus resource 4300 or 7324.
                    // False collects names ending in this add-in's file name, such as the split
                    // button, or starting with the prefix plus 7324. Matching ignores case, and
                    // only items still visible are taken.
                    if (visible)
                    {
                        ribbonItems.AddRange(ribbonPanel.GetItems().Where(x =>
                            (x.Name.StartsWith(ribbonAppName + StringResources.Get(4300), System.StringComparison.OrdinalIgnoreCase) ||
                                x.Name.StartsWith(ribbonAppName + StringResources.Get(7324), System.StringComparison.OrdinalIgnoreCase)) && x.Visible));
                    }
                    else
                    {
                        ribbonItems.AddRange(ribbonPanel.GetItems().Where(x =>
                            (x.Name.EndsWith(fileName, System.StringComparison.OrdinalIgnoreCase) ||
                                x.Name.StartsWith(ribbonAppName + StringResources.Get(7324), System.StringComparison.OrdinalIgnoreCase)) && x.Visible));
                    }
                }

                foreach (var button in ribbonItems)
                {
                    button.Visible = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Runs when the update manager reports a validated license. It first unsubscribes itself,
        /// so later validations don't repeat the ribbon switch and notifications.
        /// </summary>
        private static void Instance_ConnectionChanged(
            object sender,
            EventArgs e)
        {
            AppConfigHelper.Instance.Resolve<IAppUpdateManagerHelper>(StringResources.Get(2206))
                .RemoveLicenseValidatedHandler(new EventHandler(Instance_ConnectionChanged));

            // BeginInvoke queues the work on the startup thread's dispatcher and returns at once,
            // so the ribbon and dialog are touched on that thread, whatever thread raised the
            // event.
            _mainDispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Action(() =>
                    {
                        // Hides the split button and the other matched items, then switches the
                        // panel to resource 3274 and shows the dialog service's notifications.
                        ChangeVisibilityOfAllRevitTabs(false);
                        _ribbonManager.UpdatePanel(StringResources.Get(3250), StringResources.Get(3274));

                        var dialogService = AppConfigHelper.Instance.Resolve<IBrandingDialogService>(StringResources.Get(2206));

                        dialogService.ShowNotifications();
                    }));
        }
        #endregion
    }
}
