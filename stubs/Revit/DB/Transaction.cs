// Stands in for Revit's API: Autodesk.Revit.DB.Transaction.
using System;

namespace Autodesk.Revit.DB;

public class Transaction : IDisposable
{
    readonly Document document;
    string name;
    int mark;
    TransactionStatus status = TransactionStatus.Uninitialized;
    FailureHandlingOptions options = new FailureHandlingOptions();

    public Transaction(Document document) : this(document, null) { }
    public Transaction(Document document, string name) { this.document = document; this.name = name; }

    public bool IsValidObject => document != null;
    public string GetName() => name;
    public TransactionStatus GetStatus() => status;
    public bool HasStarted() => status == TransactionStatus.Started;
    public FailureHandlingOptions GetFailureHandlingOptions() => options;
    public void SetFailureHandlingOptions(FailureHandlingOptions options) => this.options = options;

    public TransactionStatus Start(string name) { this.name = name; return Start(); }

    public TransactionStatus Start()
    {
        if (string.IsNullOrEmpty(name)) throw new Exceptions.InvalidOperationException("The transaction has no name.");
        if (document.ActiveTransaction != null) throw new Exceptions.InvalidOperationException("Another transaction is open.");
        document.ActiveTransaction = this;
        mark = document.UndoMark;
        return status = TransactionStatus.Started;
    }

    public TransactionStatus Commit() => End(true);
    public TransactionStatus RollBack() => End(false);

    TransactionStatus End(bool commit)
    {
        if (!HasStarted()) throw new Exceptions.InvalidOperationException("The transaction has not been started.");
        return status = document.Finish(this, mark, commit);
    }

    public void Dispose()
    {
        if (HasStarted()) RollBack();
    }
}
