using System;
using Autodesk.Revit.DB;

namespace EABB_Utilities.Revit.Electrical
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class TransactionStarter
    {
        public static void Wrap(Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, actionTry, actionCatch, actionFinally);
        }
    }
}
