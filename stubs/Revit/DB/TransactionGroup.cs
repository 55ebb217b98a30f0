// Stands in for Revit's API: Autodesk.Revit.DB.TransactionGroup.
using System;

namespace Autodesk.Revit.DB;

public class TransactionGroup : IDisposable
{
    readonly Document document;
    string name;
    int mark;
    TransactionStatus status = TransactionStatus.Uninitialized;

    public TransactionGroup(Document document) : this(document, null) { }
    public TransactionGroup(Document document, string name) { this.document = document; this.name = name; }

    public string GetName() => name;
    public TransactionStatus GetStatus() => status;
    public bool HasStarted() => status == TransactionStatus.Started;

    public TransactionStatus Start(string name) { this.name = name; return Start(); }

    public TransactionStatus Start()
    {
        if (document.ActiveTransaction != null) throw new Exceptions.InvalidOperationException("A transaction is open.");
        document.OpenGroups++;
        mark = document.UndoMark;
        return status = TransactionStatus.Started;
    }

    public TransactionStatus Commit() => End(TransactionStatus.Committed);
    public TransactionStatus Assimilate() => End(TransactionStatus.Committed);

    public TransactionStatus RollBack()
    {
        document.UndoTo(mark);
        return End(TransactionStatus.RolledBack);
    }

    TransactionStatus End(TransactionStatus result)
    {
        if (!HasStarted()) throw new Exceptions.InvalidOperationException("The group has not been started.");
        if (document.ActiveTransaction != null) throw new Exceptions.InvalidOperationException("A transaction is still open.");
        if (--document.OpenGroups == 0) document.ForgetUndo();
        return status = result;
    }

    public void Dispose()
    {
        if (HasStarted()) RollBack();
    }
}
