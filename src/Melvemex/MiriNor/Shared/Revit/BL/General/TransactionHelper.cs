using System;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Runs a change in its own transaction (Transactions.TransactionWrapper: committed, or rolled
    /// back when the change throws) or, for NewTransaction.No, directly in the caller's one.
    /// </summary>
    public static class TransactionHelper
    {
        public static void Do(Document document, NewTransaction newTransaction, Action action)
        {
            Do(document, newTransaction, action.Method.Name, action);
        }

        public static void Do(Document document, NewTransaction newTransaction, int transactionNameId, Action action)
        {
            Do(document, newTransaction, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(transactionNameId), action);
        }

        private static void Do(Document document, NewTransaction newTransaction, string transactionName, Action action)
        {
            if (newTransaction == NewTransaction.No)
                action();
            else
                Transactions.TransactionWrapper.Wrap(document, transactionName, action);
        }
    }
}
