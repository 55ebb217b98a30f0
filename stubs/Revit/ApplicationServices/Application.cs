// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Application(string versionNumber) { VersionNumber = versionNumber; }

        public string VersionNumber { get; }

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;

        /// <summary>Raises ApplicationInitialized, as Revit does once startup has finished.</summary>
        public void OnApplicationInitialized() => ApplicationInitialized?.Invoke(this, new ApplicationInitializedEventArgs());
    }
}
