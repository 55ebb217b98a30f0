// Stands in for Revit's API: Autodesk.Revit.DB.Events.FailuresProcessingEventArgs.
using System;

namespace Autodesk.Revit.DB.Events;

public class FailuresProcessingEventArgs : EventArgs
{
    readonly FailuresAccessor accessor;
    public FailuresProcessingEventArgs(FailuresAccessor accessor) { this.accessor = accessor; }
    public FailuresAccessor GetFailuresAccessor() => accessor;
}
