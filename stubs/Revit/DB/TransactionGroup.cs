// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
namespace Autodesk.Revit.DB
{
    /// <summary>Gathers the transactions made while it is open into one undo step.</summary>
    public class TransactionGroup : System.IDisposable
    {
        private readonly Document document;

        public TransactionGroup(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; }

        public TransactionStatus Status { get; private set; }

        public TransactionStatus Start()
        {
            document.OpenGroups++;
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Assimilate() => Close(TransactionStatus.Committed);

        public TransactionStatus RollBack() => Close(TransactionStatus.RolledBack);

        private TransactionStatus Close(TransactionStatus status)
        {
            if (Status != TransactionStatus.Started)
            {
                throw new Exceptions.InvalidOperationException("The transaction group has not been started.");
            }
            document.OpenGroups--;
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
