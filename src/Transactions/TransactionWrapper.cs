/*
 * Runs a callback inside a transaction obtained from DocumentTransactionManager, so a Wrap nested
 * inside another Wrap on the same document becomes a SubTransaction of the outer one. After the
 * callback succeeds, the level is committed. If an exception occurs, the optional catch action
 * runs, the level opened here is rolled back and the exception is rethrown. The optional finally
 * action runs last in every case. The short overloads pass no failures preprocessor and no extra
 * actions.
 */
using System;

using Autodesk.Revit.DB;


namespace Transactions
{
    public static class TransactionWrapper
    {
        public static void Wrap(Document document, string strTransactionName, Action action)
        {
            Wrap(document, strTransactionName, failuresPreprocessor: null, action, null, null);
        }

        public static TransactionStatus Wrap(Document document, string strTransactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
        {
            var manager = DocumentTransactionManager.GetManager(document);
            // Set only after Start returns, so an exception thrown by Start itself skips the
            // rollback in the catch block.
            bool started = false;
            try
            {
                {
                    manager.Start(strTransactionName);
                    started = true;

                    if (failuresPreprocessor != null)
                    {
                        FailureHandlingOptions options = manager.GetFailureHandlingOptions();
                        // SetFailuresPreprocessor returns the options object, and the next calls
                        // use that returned object.
                        options = options.SetFailuresPreprocessor(failuresPreprocessor);
                        // Makes Revit clear the failures raised in this transaction once it has
                        // been rolled back.
                        options.SetClearAfterRollback(true); //#TRXFAIL01
                        // The changed options reach the transaction only through this call, and
                        // only when the manager has an outer Transaction.
                        manager.SetFailureHandlingOptions(options);
                    }

                    actionTry();

                    // The status from Commit is returned, and the finally block still runs before
                    // the caller receives it.
                    return manager.Commit();
                }
            }
            catch
            {
                {
                    // The catch action runs before the rollback, so it still sees the document
                    // with the callback's changes in place.
                    if (actionCatch != null)
                        actionCatch();

                    if (started)
                        manager.RollBack();

                    throw;
                }
            }
            finally
            {
                {
                    if (actionFinally != null)
                        actionFinally();
                }
            }
        }

        public static TResult Wrap<TResult>(Document document, string strTransactionName, Func<TResult> function)
        {
            return Wrap<TResult>(document, strTransactionName, failuresPreprocessor: null, function, null, null);
        }

        public static TResult Wrap<TResult>(Document document, string strTransactionName, IFailuresPreprocessor failuresPreprocessor, Func<TResult> functionTry, Action actionCatch = null, Action actionFinally = null)
        {
            TResult buvalue = default(TResult);
            var manager = DocumentTransactionManager.GetManager(document);
            bool started = false;
            try
            {
                {
                    manager.Start(strTransactionName);
                    started = true;

                    if (failuresPreprocessor != null)
                    {
                        FailureHandlingOptions options = manager.GetFailureHandlingOptions();
                        options = options.SetFailuresPreprocessor(failuresPreprocessor);
                        options.SetClearAfterRollback(true); //#TRXFAIL01
                        manager.SetFailureHandlingOptions(options);
                    }

                    buvalue = functionTry();

                    // Unlike the non-generic overload, the commit status is discarded here and the
                    // function's result is returned instead.
                    manager.Commit();
                }
            }
            catch
            {
                {
                    if (actionCatch != null)
                        actionCatch();

                    if (started)
                        manager.RollBack();

                    throw;
                }
            }
            finally
            {
                {
                    if (actionFinally != null)
                        actionFinally();
                }
            }
            return buvalue;
        }
    }//TransactionWrapper
}//Transactions
