using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using System;
using System.Collections.Generic;
using System.Linq;

using MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP = DorriZo.Revit.Shared.General.Selection.SelectionWrapper;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// Queues the current selection and hands it to subscribers inside a valid API context through
    /// an ExternalEvent.
    /// </summary>
    public class ElementUpdateEventHandler: IExternalEventHandler
    {
        private IEnumerable<Autodesk.Revit.DB.Element> m_pendingElements;
        private ExternalEvent m_externalEvent;
        private UIControlledApplication m_application;
        private NativeOwnerWindow m_revitWindow; // Revit Window
        private bool m_isReady;

        // Events for subscribing and unsubscribing
        public event ElementUpdateCallback ElementUpdateHandler;

        // Constructor
        public ElementUpdateEventHandler(UIControlledApplication application)
        {
            m_isReady = true;
            m_application = application;
            m_revitWindow = new NativeOwnerWindow(RevitMainWindow.Instance.Handle);
            // The ExternalEvent is created once, in the constructor, and reused for every raise.
            m_externalEvent = ExternalEvent.Create(this);
        }

        // Method to register a set of elements for next processing
        public bool RegisterSelectedElements(UIDocument uiDocument)
        {
            bool value = false;
            try
            {
                if (m_application != null && uiDocument != null)
                {
					// Create a selection helper to get the selected elements
                    var service = new MAMNALBDIJHFHNLFINAKGLKOIINJEAHPJFPP(uiDocument, true);
					
                    var selectedElements = service.Elements;
					
					// Check if any elements were selected
                    if (selectedElements != null && selectedElements.Count > 0)
                    {
                        // Cast is lazy; the sequence is read when All runs and again when Run
                        // calls ToList.
                        m_pendingElements = selectedElements.Cast<Autodesk.Revit.DB.Element>();

						// Skip the selection when all selected elements are viewports
                        if (m_pendingElements.All(e => e is Autodesk.Revit.DB.Viewport))
                        {
                            // Returns without raising the event, and the pending elements stay set
                            // until the next registration or run.
                            return false;
                        }

                        // Raise only queues the request; Run happens later, so a second
                        // registration before then replaces the pending elements.
                        this.m_externalEvent.Raise();
                        value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.write_error(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251192));
                Logger.LogException(ex);
                ErrorReporter.Handle(ex);
                // Clearing here keeps a half-registered selection from being processed by a queued
                // run.
                m_pendingElements = null; // Remove all registered objects
            }

            return value;

        }

        // Method to run when the user is in the API context
        private void Run(UIApplication uiApplication)
        {
            if (m_isReady)
            {
                // Guards against re-entry while subscribers are still being notified.
                m_isReady = false;
                try
                {
                    if (ElementUpdateHandler != null)
                    {
                        if (m_pendingElements != null) // There are pending selected objects which require Markers to be drawn etc, the Update event handler will need to know about this
                        {
                            var eventArgs = new ElementUpdateEventArgs(){UiControlledApplication = this.m_application,RevitWindow = this.m_revitWindow,UiApplication = uiApplication,LstElements = m_pendingElements.ToList()};

                            // An empty document title makes Run show a message instead of
                            // notifying subscribers.
                            if (string.IsNullOrEmpty(uiApplication.ActiveUIDocument.Document.Title))
                            {
                                DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.EPOEHAEPHAJNOBJPDJCOPCCJMMFOHDKEDHNL(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1396901244));
                            }
                            else
                            {
                                ElementUpdateHandler(this, eventArgs);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.write_error(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251246));
                    Logger.LogException(ex);
                    ErrorReporter.Handle(ex);
                }
                finally
                {
                    m_isReady = true;
                    // Pending elements are cleared even after a failure, so each registration is
                    // handled at most once.
                    m_pendingElements = null; // Remove all registered objects
                }
            }
        }

        #region Zusätzliche Member von I.ExternalEvent und I.ExternalEventHandler
        /// <summary>Execute the External Event</summary>
        /// <param name="app">Revit Application</param>
        public void Execute(UIApplication app)
        {
            // Called by the host when the raised event is processed.
            Run(app);
        }

        /// <summary>GetName of External Event</summary>
        public string GetName()
        {
            return this.GetType().Name;
        }
        #endregion
    }
}
