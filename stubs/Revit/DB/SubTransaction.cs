// Stands in for Revit's API: Autodesk.Revit.DB.SubTransaction.
using System;

namespace Autodesk.Revit.DB;

public class SubTransaction : IDisposable
{
    readonly Document document;
    int mark;
    TransactionStatus status = TransactionStatus.Uninitialized;

    public SubTransaction(Document document) { this.document = document; }

    public TransactionStatus GetStatus() => status;
    public bool HasStarted() => status == TransactionStatus.Started;

    public TransactionStatus Start()
    {
        document.RequireTransaction();
        mark = document.UndoMark;
        return status = TransactionStatus.Started;
    }

    public TransactionStatus Commit()
    {
        if (!HasStarted()) throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
        return status = TransactionStatus.Committed;
    }

    public TransactionStatus RollBack()
    {
        if (!HasStarted()) throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
        document.UndoTo(mark);
        return status = TransactionStatus.RolledBack;
    }

    public void Dispose()
    {
        if (HasStarted()) RollBack();
    }
}
