using System;
using Autodesk.Revit.DB;

namespace Melvemex.SwitchRangeConfigurator.Revit.Transactions
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class TransactionWrapper
    {
        public static void Wrap(Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            global::Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, actionTry, actionCatch, actionFinally);
        }
    }
}
