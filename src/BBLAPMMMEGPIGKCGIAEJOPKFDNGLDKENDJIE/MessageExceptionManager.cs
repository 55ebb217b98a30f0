using System;
using Autodesk.Revit.DB;

namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class MessageExceptionManager
    {
        public static void Wrap(Document document, string transactionName, Action action)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, action);
        }

        public static void Wrap(Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, actionTry, actionCatch, actionFinally);
        }
    }
}
