using Autodesk.Revit.DB;
using Melvemex.DaltavoCAD.Shared.Revit.BL.Platform;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// The document's nested transaction under another name: hands on to DaltavoTransaction (the
    /// first Start opens a Transaction, later ones SubTransactions).
    /// </summary>
    public class StabiTransaction
    {
        private readonly DaltavoTransaction transaction;

        private StabiTransaction(DaltavoTransaction transaction)
        {
            this.transaction = transaction;
        }

        public static StabiTransaction GetTransaction(Document document)
        {
            return new StabiTransaction(DaltavoTransaction.GetTransaction(document));
        }

        public TransactionStatus Start(string name) => transaction.Start(name);

        public TransactionStatus Commit() => transaction.Commit();

        public TransactionStatus RollBack() => transaction.RollBack();
    }
}
