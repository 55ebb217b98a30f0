using System;
using Autodesk.Revit.DB;

namespace MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class TransactionWrapperExtensions
    {
        public static void Wrap(this Document document, string transactionName, Action action)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, action);
        }

        public static void Wrap(this Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, actionTry, actionCatch, actionFinally);
        }

        public static TResult Wrap<TResult>(this Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Func<TResult> functionTry, Action actionCatch = null, Action actionFinally = null)
        {
            return Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, functionTry, actionCatch, actionFinally);
        }
    }
}
