using System;
using Autodesk.Revit.DB;
using Transactions;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Runs a change in its own transaction (Transactions.TransactionWrapper: committed, or rolled
    /// back and rethrown when the change throws) or, for NewTransaction.No, directly in the
    /// transaction the caller already holds.
    /// </summary>
    public static class TransactionHelper
    {
        /// <summary>
        /// Gives back how the transaction ended: Revit may roll it back on commit, when failures
        /// remain. Without a transaction of its own the status is Uninitialized.
        /// </summary>
        public static TransactionStatus Do(this Document document, NewTransaction newTransaction, Action action)
        {
            return Do(document, newTransaction, nameof(TransactionHelper), null, action);
        }

        /// <summary>
        /// Without a choice (null) the change runs in a transaction of its own.
        /// </summary>
        public static void Do(this Document document, NewTransaction? newTransaction, Action action)
        {
            Do(document, newTransaction ?? NewTransaction.Yes, action);
        }

        public static void Do(this Document document, NewTransaction newTransaction, int transactionNameId, Action action)
        {
            Do(document, newTransaction, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(transactionNameId), null, action);
        }

        public static void Do(this Document document, NewTransaction newTransaction, IFailuresPreprocessor failuresPreprocessor, Action action)
        {
            Do(document, newTransaction, nameof(TransactionHelper), failuresPreprocessor, action);
        }

        public static void Do(this Document document, NewTransaction newTransaction, int transactionNameId, IFailuresPreprocessor failuresPreprocessor, Action action)
        {
            Do(document, newTransaction, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(transactionNameId), failuresPreprocessor, action);
        }

        public static TResult Do<TResult>(this Document document, NewTransaction newTransaction, Func<TResult> function)
        {
            return Do(document, newTransaction, null, function);
        }

        public static TResult Do<TResult>(this Document document, NewTransaction newTransaction, IFailuresPreprocessor failuresPreprocessor, Func<TResult> function)
        {
            if (newTransaction == NewTransaction.No)
                return function();
            return TransactionWrapper.Wrap(document, nameof(TransactionHelper), failuresPreprocessor, function);
        }

        /// <summary>
        /// The failures the preprocessor leaves are cleared when the transaction rolls back.
        /// </summary>
        public static void Do_WithClearAfterRollback(this Document document, NewTransaction newTransaction, IFailuresPreprocessor failuresPreprocessor, Action action)
        {
            Do(document, newTransaction, nameof(TransactionHelper), failuresPreprocessor, action);
        }

        /// <summary>
        /// As Do_WithClearAfterRollback, and also gives back how the transaction ended: Revit may
        /// roll it back on commit, when failures remain. Without a transaction of its own the status
        /// is Uninitialized.
        /// </summary>
        public static Tuple<TResult, TransactionStatus> Do_WithClearAfterRollbackReturnStatus<TResult>(this Document document, NewTransaction newTransaction, IFailuresPreprocessor failuresPreprocessor, Func<TResult> function)
        {
            if (newTransaction == NewTransaction.No)
                return Tuple.Create(function(), TransactionStatus.Uninitialized);
            var manager = DocumentTransactionManager.GetManager(document);
            manager.Start(nameof(TransactionHelper));
            try
            {
                FailureHandlingOptions options = manager.GetFailureHandlingOptions().SetFailuresPreprocessor(failuresPreprocessor);
                options.SetClearAfterRollback(true);
                manager.SetFailureHandlingOptions(options);
                TResult result = function();
                return Tuple.Create(result, manager.Commit());
            }
            catch
            {
                manager.RollBack();
                throw;
            }
        }

        private static TransactionStatus Do(Document document, NewTransaction newTransaction, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action action)
        {
            if (newTransaction != NewTransaction.No)
                return TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, action);
            action();
            return TransactionStatus.Uninitialized;
        }
    }
}
