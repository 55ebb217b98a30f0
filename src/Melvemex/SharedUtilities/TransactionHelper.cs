using System;
using Autodesk.Revit.DB;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Transaction wrapper under another name: hands on to Transactions.TransactionWrapper.
    /// </summary>
    public static class TransactionHelper
    {
        public static void Wrap(Document document, string name, Action action)
        {
            Transactions.TransactionWrapper.Wrap(document, name, action);
        }
    }
}
