// Stands in for Revit's API: Autodesk.Revit.ApplicationServices.ControlledApplication.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices;

public class ControlledApplication
{
    readonly Application application;

    public ControlledApplication(Application application) { this.application = application; }

    public string VersionNumber => application.VersionNumber;
    public string VersionName => application.VersionName;
    public string VersionBuild => application.VersionBuild;

    public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized { add => application.ApplicationInitialized += value; remove => application.ApplicationInitialized -= value; }
    public event EventHandler<DocumentOpenedEventArgs> DocumentOpened { add => application.DocumentOpened += value; remove => application.DocumentOpened -= value; }
    public event EventHandler<DocumentClosedEventArgs> DocumentClosed { add => application.DocumentClosed += value; remove => application.DocumentClosed -= value; }
    public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs { add => application.DocumentSavedAs += value; remove => application.DocumentSavedAs -= value; }
    public event EventHandler<DocumentChangedEventArgs> DocumentChanged { add => application.DocumentChanged += value; remove => application.DocumentChanged -= value; }
    public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing { add => application.FailuresProcessing += value; remove => application.FailuresProcessing -= value; }
}
