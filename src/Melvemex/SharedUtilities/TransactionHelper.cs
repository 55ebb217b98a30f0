using System;
using Autodesk.Revit.DB;

namespace Melvemex.SharedUtilities
{
    public static class TransactionHelper
    {
        /// <summary>
        /// Runs the change in its own transaction; it is rolled back when the change throws.
        /// </summary>
        public static void Wrap(Document document, string name, Action action)
        {
            using (var transaction = new Transaction(document, name))
            {
                transaction.Start();
                action();
                transaction.Commit();
            }
        }
    }
}
