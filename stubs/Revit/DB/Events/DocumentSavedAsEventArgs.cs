// Stands in for Revit's API: Autodesk.Revit.DB.Events.DocumentSavedAsEventArgs.
using System;

namespace Autodesk.Revit.DB.Events;

public class DocumentSavedAsEventArgs : EventArgs
{
    public DocumentSavedAsEventArgs(Document document) { Document = document; }
    public Document Document { get; }
}
