// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>The application as add-ins see it during startup: its version and its events.</summary>
    public class ControlledApplication
    {
        private readonly Application application;

        public ControlledApplication(Application application) { this.application = application; }

        public string VersionNumber => application.VersionNumber;

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized
        {
            add => application.ApplicationInitialized += value;
            remove => application.ApplicationInitialized -= value;
        }

        /// <summary>Raises DocumentOpened, as Revit does after it opens a document.</summary>
        public void OnDocumentOpened(Autodesk.Revit.DB.Document document) => DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));
    }
}
