/*
 * Runs the switch range configurator against the active Revit document. It switches the thread and
 * default cultures to the application culture and rejects schedule views. Once the version check
 * and session start succeed, it initializes settings, document, project settings and configuration
 * in that order. It then shows the main dialog. When neither the dialog nor any gang reported an
 * error and the user confirmed, it builds the group properties and hands them to a placer. The
 * original cultures are restored on every exit, and any exception is rethrown with the built
 * properties attached.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Services.VersionCheckService;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Views;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
namespace SwitchRangeContexts
{
    public class SwitchRangeConfiguratorContext : BaseContext
    {
        public SwitchRangeConfiguratorContext(UIDocument uiDocument) : base(uiDocument)
        {
           
        }
        /// <summary>
        /// Returns Failed for schedule views, Cancelled when the version check fails or the user is
        /// not signed in, and Succeeded otherwise, including when the dialog was closed without
        /// placing anything.
        /// </summary>
        public Result Execute()
        {
            // The caller's thread cultures are captured before any change so the finally block can
            // restore them. The process-wide defaults are not saved and are reset to null there
            // instead.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo originalUICulture = Thread.CurrentThread.CurrentUICulture;
            // This is declared outside the try so the catch can attach it to the exception. It
            // stays null if the failure happens before the properties are built.
            SwitchRangeGroupProperties properties = null;
            try
            {
                // Setting the defaults as well as the current thread also covers threads created
                // during the command that do not set their own culture.
                CultureInfo.DefaultThreadCurrentCulture = Cultures.CultureProvider.ApplicationCulture;
                CultureInfo.DefaultThreadCurrentUICulture = Cultures.CultureProvider.ApplicationCulture;
                Thread.CurrentThread.CurrentCulture = Cultures.CultureProvider.ApplicationCulture;
                Thread.CurrentThread.CurrentUICulture = Cultures.CultureProvider.ApplicationCulture;
                Result result = Result.Cancelled;
                if (UIDocument.ActiveView is ViewSchedule)
                {
                    ServiceLocation.ServiceLocator.Instance.Resolve<MessageBoxServices.MessageBoxService>(StringTable.Get(2206)).Show(Texts.Translator.Translate(1397883049, ServiceLocation.ServiceLocator.Instance.Resolve<global::AppSettings.ApplicationInfo>(StringTable.Get(2206)).AppGenericName), Texts.Translator.Translate(1095761929), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
                    result = Result.Failed;
                    return result;
                }
                // Mounting height is offered only outside 3D and section views. In those views it
                // is hidden here and cleared before placement.
                bool showMountingHeight = !Is3DViewActive && !IsSectionViewActive;
                // Because of short-circuit evaluation, the session is started only when the
                // version check passes.
                if (IsApplicationUpToDate() && InitializeSession())
                {
                    InitializeSettings();
                    InitializeDocument();
                    ServiceLocation.ServiceLocator.Instance.Resolve<SettingsServices.ProjectSettingsManager>(StringTable.Get(2206)).Initialize();
                    ServiceLocation.ServiceLocator.Instance.Resolve<SettingsServices.ProjectSettingsManager>(StringTable.Get(2206)).Refresh();
                    InitializeConfiguration();
                    MainViewModel mainViewModel = new MainViewModel(ServiceLocation.ServiceLocator.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager>(StringTable.Get(2206)).SwitchRangeConfiguration, showMountingHeight, false);
                    try
                    {
                        // The dialog service returns the view model to use afterwards, and that
                        // instance replaces the local one. The finally block detaches events on
                        // the returned instance.
                        mainViewModel = ServiceLocation.ServiceLocator.Instance.Resolve<ClientServices.DialogService>(StringTable.Get(2206)).ShowMainDialog(mainViewModel);
                        if (!mainViewModel.ErrorOccurred && !mainViewModel.SwitchRangeViewModel.Items.Any((GangViewModel item) => item.ErrorOccurred))
                        {
                            // The properties are built before DialogResult is checked, so a
                            // cancelled dialog still builds them but places nothing.
                            properties = mainViewModel.BuildSwitchRangeGroupProperties();
                            SetCoverTypeDescription(properties, mainViewModel.SelectedCoverTypeDescription);
                            // GetValueOrDefault treats a null DialogResult as false, so no choice
                            // means no placement.
                            if (mainViewModel.DialogResult.GetValueOrDefault())
                            {
                                if (!showMountingHeight)
                                {
                                    // A height built by the view model is discarded when the
                                    // height field was not shown.
                                    properties.MountingHeight = null;
                                }
                                ((PlacementServices.ISwitchRangePlacer)new PlacementServices.SwitchRangePlacer(ServiceLocation.ServiceLocator.Instance.Resolve<PlacementServices.FamilyService>(StringTable.Get(2206)), UIDocument.Document, ULSwitchRangeConfiguratorFeedback, ServiceLocation.ServiceLocator.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager>(StringTable.Get(2206)), ServiceLocation.ServiceLocator.Instance.Resolve<SettingsServices.ProjectSettingsManager>(StringTable.Get(2206)), ServiceLocation.ServiceLocator.Instance.Resolve<PlacementServices.SymbolService>(StringTable.Get(2206)), ServiceLocation.ServiceLocator.Instance.Resolve<PlacementServices.LayerService>(StringTable.Get(2206)), ServiceLocation.ServiceLocator.Instance.Resolve<PlacementServices.ElectroService>(StringTable.Get(2206)), ServiceLocation.ServiceLocator.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.SettingsManager>(StringTable.Get(2206)).Localization, ServiceLocation.ServiceLocator.Instance.Resolve<PlacementServices.SharedParameterService>(StringTable.Get(2206)))).Place(properties);
                            }
                        }
                    } finally
                    {
                        // This runs even when the dialog or placement throws, so the view model's
                        // event handlers are always detached.
                        mainViewModel.RemoveEvents();
                    }
                    // Succeeded covers both placing and cancelling; only the earlier guards give a
                    // different result.
                    result = Result.Succeeded;
                }
                return result;
            } catch (Exception exception)
            {
                // The properties' text, or null if they were never built, is attached for
                // diagnostics. The bare throw then rethrows with the original stack trace kept.
                exception.Data.Add("de2a873d", properties?.ToString());
                throw;
            } finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
                CultureInfo.DefaultThreadCurrentUICulture = null;
                Thread.CurrentThread.CurrentCulture = originalCulture;
                Thread.CurrentThread.CurrentUICulture = originalUICulture;
            }
        }
    }
}
