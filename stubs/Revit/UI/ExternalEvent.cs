// Stands in for Revit's API: Autodesk.Revit.UI.ExternalEvent.
using System;

namespace Autodesk.Revit.UI;

public class ExternalEvent : IDisposable
{
    readonly IExternalEventHandler handler;
    bool disposed;

    ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

    public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

    public ExternalEventRequest Raise()
    {
        if (disposed || UIApplication.Active == null) return ExternalEventRequest.Denied;
        handler.Execute(UIApplication.Active);
        return ExternalEventRequest.Accepted;
    }

    public void Dispose() => disposed = true;
}
