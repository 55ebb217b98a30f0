// Stands in for Revit's API: Autodesk.Revit.DB.Events.DocumentChangedEventArgs.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Events;

public class DocumentChangedEventArgs : EventArgs
{
    readonly Document document;
    readonly ICollection<ElementId> added, modified, deleted;
    readonly IList<string> transactionNames;

    public DocumentChangedEventArgs(Document document, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted, IList<string> transactionNames)
    {
        this.document = document; this.added = added; this.modified = modified; this.deleted = deleted; this.transactionNames = transactionNames;
    }

    public Document GetDocument() => document;
    public ICollection<ElementId> GetAddedElementIds() => added;
    public ICollection<ElementId> GetModifiedElementIds() => modified;
    public ICollection<ElementId> GetDeletedElementIds() => deleted;
    public IList<string> GetTransactionNames() => transactionNames;
}
