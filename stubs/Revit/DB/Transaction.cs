// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.DB
{
    /// <summary>Opens the document for changes between Start and Commit; undone changes are not kept track of.</summary>
    public class Transaction : System.IDisposable
    {
        private readonly Document document;

        public Transaction(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; }

        public TransactionStatus Status { get; private set; }

        public TransactionStatus Start()
        {
            if (Status == TransactionStatus.Started)
            {
                throw new Exceptions.InvalidOperationException("The transaction has already been started.");
            }
            document.OpenTransactions++;
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => Close(TransactionStatus.Committed);

        public TransactionStatus RollBack() => Close(TransactionStatus.RolledBack);

        private TransactionStatus Close(TransactionStatus status)
        {
            if (Status != TransactionStatus.Started)
            {
                throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            }
            document.OpenTransactions--;
            return Status = status;
        }

        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }
}
