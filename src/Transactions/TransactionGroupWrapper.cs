/*
 * Runs a callback inside a Revit TransactionGroup, so that Assimilate merges the transactions the
 * callback commits into a single undo entry. If anything throws, the group is rolled back, undoing
 * those transactions, and the exception is rethrown unchanged. The generic overload also returns
 * the function's result.
 */
using System;
using Autodesk.Revit.DB;

namespace Transactions
{
    public static class TransactionGroupWrapper
    {
        public static void Wrap(Document document, string strGroupName, Action action)
        {
            TransactionGroup transactionGroup = new TransactionGroup(document, strGroupName);
            try
            {
                {
                    transactionGroup.Start();

                    action();

                    transactionGroup.Assimilate();
                }
            }
            catch
            {
                {
                    // A bare throw rethrows the original exception with its stack trace after the
                    // rollback.
                    transactionGroup.RollBack();
                    throw;
                }
            }
        }

        public static TResult Wrap<TResult>(Document document, string strGroupName, Func<TResult> function)
        {
            // Returned only after Assimilate succeeds; on failure the exception propagates
            // instead.
            TResult buvalue = default(TResult);
            TransactionGroup transactionGroup = new TransactionGroup(document, strGroupName);
            try
            {
                {
                    transactionGroup.Start();

                    buvalue = function();

                    transactionGroup.Assimilate();
                }
            }
            catch
            {
                {
                    transactionGroup.RollBack();
                    throw;
                }
            }
            return buvalue;
        }
    }//TransactionGroupWrapper
}//Transactions
