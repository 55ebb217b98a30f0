// Stands in for Revit's API: Autodesk.Revit.DB.Events.DocumentClosedEventArgs.
using System;

namespace Autodesk.Revit.DB.Events;

public class DocumentClosedEventArgs : EventArgs
{
    public DocumentClosedEventArgs(Document document) { DocumentId = document.GetHashCode(); }
    public int DocumentId { get; }
}
