using System;
using Autodesk.Revit.DB;

namespace SwitchRangeConfigurator.Transactions
{
    /// <summary>
    /// document.Wrap(...): hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class DocumentTransactionExtensions
    {
        public static void Wrap(this Document document, string transactionName, Action action)
        {
            global::Transactions.TransactionWrapper.Wrap(document, transactionName, action);
        }

        public static TResult Wrap<TResult>(this Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Func<TResult> function)
        {
            return global::Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, function);
        }
    }
}
