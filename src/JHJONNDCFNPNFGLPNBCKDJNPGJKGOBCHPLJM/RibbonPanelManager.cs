/*
 * Places ribbon panels on a requested tab, and falls back to a panel created without a tab when
 * the tab cannot be made or the panel cannot be created on it. GetOrCreatePanel drives the flow:
 * it tries to create the tab, then finds or creates the panel on it. On fallback it reports a
 * looked-up message and raises PanelRedirected. Messages are shown at once during late add-in
 * loading; otherwise they are queued and shown when the application finishes initializing.
 * HidePanelIfEmpty works the other way, hiding a panel with no visible items and hiding its tab
 * once no panel on it is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Windows;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
    using RibbonPanel = Autodesk.Revit.UI.RibbonPanel;
    using RibbonItem = Autodesk.Revit.UI.RibbonItem;

    public class RibbonPanelManager : IRibbonPanelManager
    {
        /// <summary>
        /// Passed to every message lookup and to the message box.
        /// </summary>
        private readonly string currentLanguage;
        /// <summary>
        /// Holds messages reported before initialization finishes; OnApplicationInitialized shows
        /// them in the order they were reported.
        /// </summary>
        private readonly List<string> pendingMessages;
        private readonly UIControlledApplication application;

        /// <summary>
        /// Keeps repeated reports from attaching the ApplicationInitialized handler more than once.
        /// </summary>
        private bool isSubscribedToInitialized;

        /// <summary>
        /// Raised only when a panel ends up outside its requested tab, not when it is found or
        /// created on that tab.
        /// </summary>
        public event EventHandler<PanelRedirectedEventArgs> PanelRedirected;
        
        /// <summary>
        /// Rejects a null app or a blank language up front, so the other methods use both without
        /// further checks.
        /// </summary>
        public RibbonPanelManager(UIControlledApplication app, string currentLanguage)
        {
            pendingMessages = new List<string>();
            if (app == null)
            {
                throw new ArgumentNullException("app");
            }
            if (string.IsNullOrWhiteSpace(currentLanguage))
            {
                throw new ArgumentException("Value cannot be null or whitespace", "currentLanguage");
            }
            application = app;
            this.currentLanguage = currentLanguage;
        }

        public RibbonPanel GetOrCreatePanel(string tabName, string panelName)
        {
            if (string.IsNullOrWhiteSpace(tabName))
            {
                throw new ArgumentException("Value cannot be null or whitespace", "tabName");
            }
            if (string.IsNullOrWhiteSpace(panelName))
            {
                throw new ArgumentException("Value cannot be null or whitespace", "panelName");
            }
            // When the tab exists or was just created, the panel is first sought on it; otherwise
            // the code skips straight to the tab-less fallback below.
            if (EnsureTabExists(tabName))
            {
                // The tab is matched by name ignoring case, as panels are. HidePanelIfEmpty may
                // have hidden it, so it is made visible again.
                RibbonTab tab = Autodesk.Windows.ComponentManager.Ribbon.Tabs.FirstOrDefault((RibbonTab item) => string.Equals(item.Name, tabName, StringComparison.InvariantCultureIgnoreCase));
                if (tab != null)
                {
                    tab.IsVisible = true;
                }
                RibbonPanel ribbonPanel = GetOrCreateTabPanel(tabName, panelName);
                if (ribbonPanel != null)
                {
                    ribbonPanel.Visible = true;
                    return ribbonPanel;
                }
                // Creating the panel on the tab failed. The fallback tab is looked up only to show
                // it and to give its title and id to the message and the event; both are null when
                // no tab has that id.
                RibbonTab redirectedTab = GetFallbackTab();
                if (redirectedTab != null)
                {
                    redirectedTab.IsVisible = true;
                }
                ribbonPanel = GetOrCreateAddInPanel(panelName);
                if (ribbonPanel != null)
                {
                    string message = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1381105667, tabName, panelName, currentLanguage, redirectedTab?.Title);
                    ReportMessage(message);
                    RaisePanelRedirected(panelName, tabName, redirectedTab?.Id);
                    ribbonPanel.Visible = true;
                    return ribbonPanel;
                }
                // Both attempts failed, so the caller gets null and a message is reported instead
                // of an exception.
                string message2 = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1381105666, redirectedTab?.Title, tabName, panelName, currentLanguage);
                ReportMessage(message2);
                return null;
            }
            // Reached when tab creation threw InvalidOperationException. The same fallback is
            // used, but a different message is reported on success.
            RibbonTab redirectedTab2 = GetFallbackTab();
            if (redirectedTab2 != null)
            {
                redirectedTab2.IsVisible = true;
            }
            RibbonPanel ribbonPanel2 = GetOrCreateAddInPanel(panelName);
            if (ribbonPanel2 != null)
            {
                string message3 = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1381105665, panelName, currentLanguage, redirectedTab2?.Title, tabName);
                ReportMessage(message3);
                RaisePanelRedirected(panelName, tabName, redirectedTab2?.Id);
                ribbonPanel2.Visible = true;
                return ribbonPanel2;
            }
            string message4 = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1381105666, redirectedTab2?.Title, tabName, panelName, currentLanguage);
            ReportMessage(message4);
            return null;
        }

        public void HidePanelIfEmpty(string tabName, string panelName)
        {
            RibbonControl ribbon = Autodesk.Windows.ComponentManager.Ribbon;
            // The tab's panels are read once, and this same list later decides whether the tab
            // itself can be hidden.
            List<RibbonPanel> ribbonPanels = application.GetRibbonPanels(tabName);
            RibbonPanel ribbonPanel = ribbonPanels.FirstOrDefault((RibbonPanel ite) => string.Equals(ite.Name, panelName, StringComparison.InvariantCultureIgnoreCase));
            // A panel with at least one visible item is left as it is. A missing panel makes this
            // test false, and the next check then does nothing.
            if (ribbonPanel?.GetItems().FirstOrDefault((RibbonItem item) => item.Visible) != null)
            {
                return;
            }
            if (ribbonPanel != null)
            {
                ribbonPanel.Visible=false;
                RibbonTab tab = ribbon.Tabs.FirstOrDefault((RibbonTab item) => string.Equals(item.Name, tabName, StringComparison.InvariantCultureIgnoreCase));
                // The list still holds the panel just hidden, so it counts as invisible. For
                // example, with panel A hidden now and panel B visible the tab stays shown; once B
                // is hidden too, the tab is hidden.
                if (tab != null && ribbonPanels.All((RibbonPanel item) => !item.Visible))
                {
                    tab.IsVisible = false;
                }
            }
        }

        private void ReportMessage(string message)
        {
            // During late loading the application is already running, so the message box can be
            // shown immediately.
            if (application.IsLateAddinLoading)
            {
                ShowMessage(message);
                return;
            }
            if (!isSubscribedToInitialized)
            {
                // Otherwise the message waits for ApplicationInitialized, and the handler is
                // attached only once however many messages are queued.
                application.ControlledApplication.ApplicationInitialized += OnApplicationInitialized;
                isSubscribedToInitialized = true;
            }
            pendingMessages.Add(message);
        }

        private bool EnsureTabExists(string tabName)
        {
            try
            {
                // Creating the tab also serves as the existence check. An ArgumentException is
                // swallowed and the method returns true, treating the tab as usable; only an
                // InvalidOperationException makes it return false.
                application.CreateRibbonTab(tabName);
            }
            catch (global::Autodesk.Revit.Exceptions.ArgumentException)
            {
            }
            catch (global::Autodesk.Revit.Exceptions.InvalidOperationException)
            {
                return false;
            }
            return true;
        }

        private static RibbonTab GetFallbackTab()
        {
            foreach (RibbonTab tab in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
            {
                // Matches on Id, exactly and case-sensitively, not on the displayed title.
                if (tab.Id == "ReVisThis")
                {
                    return tab;
                }
            }
            return null;
        }

        private RibbonPanel GetOrCreateAddInPanel(string panelName)
        {
            // An existing tab-less panel with the same name, ignoring case, is reused instead of
            // creating another one.
            RibbonPanel ribbonPanel = application.GetRibbonPanels().FirstOrDefault((RibbonPanel ite) => string.Equals(ite.Name, panelName, StringComparison.InvariantCultureIgnoreCase));
            if (ribbonPanel != null)
            {
                return ribbonPanel;
            }
            try
            {
                // An InvalidOperationException during creation becomes a null result, which
                // GetOrCreatePanel turns into a reported message.
                return application.CreateRibbonPanel(panelName);
            }
            catch (global::Autodesk.Revit.Exceptions.InvalidOperationException)
            {
            }
            return null;
        }

        private RibbonPanel GetOrCreateTabPanel(string tabName, string panelName)
        {
            // Same lookup-then-create pattern as GetOrCreateAddInPanel, but limited to the named
            // tab.
            RibbonPanel ribbonPanel = application.GetRibbonPanels(tabName).FirstOrDefault((RibbonPanel ite) => string.Equals(ite.Name, panelName, StringComparison.InvariantCultureIgnoreCase));
            if (ribbonPanel != null)
            {
                return ribbonPanel;
            }
            try
            {
                return application.CreateRibbonPanel(tabName, panelName);
            }
            catch (global::Autodesk.Revit.Exceptions.InvalidOperationException)
            {
            }
            return null;
        }


        private void OnApplicationInitialized(object sender, ApplicationInitializedEventArgs e)
        {
            global::Autodesk.Revit.ApplicationServices.Application revitApplication = sender as global::Autodesk.Revit.ApplicationServices.Application;
            if (revitApplication != null)
            {
                // The handler detaches itself through the sender, so later initialization events
                // do not show the queued messages again.
                revitApplication.ApplicationInitialized -= OnApplicationInitialized;
            }
            foreach (string item in pendingMessages)
            {
                ShowMessage(item);
            }
        }

        private void RaisePanelRedirected(string panelName, string originalTabName, string redirectedTabId)
        {
            // No event args are built when nothing is subscribed.
            if (PanelRedirected != null)
            {
                PanelRedirected(this, new PanelRedirectedEventArgs
                {
                    PanelName = panelName,
                    OriginalTabName = originalTabName,
                    RedirectedTabId = redirectedTabId
                });
            }
        }
        private void ShowMessage(string message)
        {
            // The box is owned by the main application window, and the language is passed along
            // with the text.
            HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.IUserMessageBox messageBox = new HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.OwnerWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            messageBox.ShowMessage(message, currentLanguage, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
        }
    }
}
