using System;
using Autodesk.Revit.DB;

namespace AllreadyRevitAddInConfiguration.FamilyHandling.Switches
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public class TransactionWrapper
    {
        public static TransactionWrapper Instance { get; } = new TransactionWrapper();

        public void Wrap(Document document, string transactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            Transactions.TransactionWrapper.Wrap(document, transactionName, failuresPreprocessor, actionTry, actionCatch, actionFinally);
        }
    }
}
