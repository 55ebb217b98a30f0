/*
 * Runs a caller's work between Start and Commit on the document's pooled DaltavoTransaction, and
 * rolls that level back and rethrows on any exception. An optional failures preprocessor is placed
 * into the failure-handling options, with clear-after-rollback set, before the work runs. The
 * hooks run in a fixed order: actionCatch before the rollback, and actionFinally last, on success
 * and on failure.
 */
using Autodesk.Revit.DB;
using System;

namespace Melvemex.DaltavoCAD.Shared.Revit.BL.Platform
{
  /// <summary>
  /// Each call runs its work in one level of the document's DaltavoTransaction, so a Wrap inside
  /// another Wrap becomes a subtransaction.
  /// </summary>
  public static class DaltavoTransactionWrapper
  {
    /// <summary>
    /// Passes no preprocessor and no hooks.
    /// </summary>
    public static void Wrap(Document document, string strTransactionName, Action action)
    {
      DaltavoTransactionWrapper.Wrap(document, strTransactionName, (IFailuresPreprocessor) null, action, (Action) null, (Action) null);
    }

    public static void Wrap(Document document, string strTransactionName, IFailuresPreprocessor failuresPreprocessor, Action actionTry, Action actionCatch = null, Action actionFinally = null)
    {
      DaltavoTransaction transaction = DaltavoTransaction.GetTransaction(document);
      // Set only after Start returns, so a Start that throws skips RollBack. A Start that returns
      // without throwing counts as started whatever status it reports.
      bool started = false;
      try
      {
        transaction.Start(strTransactionName);
        started = true;
        if (failuresPreprocessor != null)
        {
          // The options are read from the pooled transaction and written back to it with the
          // preprocessor attached.
          FailureHandlingOptions options = transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(failuresPreprocessor);
          options.SetClearAfterRollback(true);
          transaction.SetFailureHandlingOptions(options);
        }
        actionTry();
        // Commit ends the level this call started, because any inner Wrap has already ended its
        // own level.
        transaction.Commit();
      }
      catch
      {
        // actionCatch runs while the level is still open, before the rollback.
        actionCatch?.Invoke();
        if (started)
          transaction.RollBack();
        // Rethrows the original exception. If actionCatch or RollBack throws first, that exception
        // propagates instead.
        throw;
      }
      finally
      {
        actionFinally?.Invoke();
      }
    }

    /// <summary>
    /// Same flow as the void overloads, but returns the function's result.
    /// </summary>
    public static TResult Wrap<TResult>(Document document, string strTransactionName, Func<TResult> function)
    {
      return DaltavoTransactionWrapper.Wrap<TResult>(document, strTransactionName, (IFailuresPreprocessor) null, function, (Action) null, (Action) null);
    }

    public static TResult Wrap<TResult>(Document document, string strTransactionName, IFailuresPreprocessor failuresPreprocessor, Func<TResult> functionTry, Action actionCatch = null, Action actionFinally = null)
    {
      // The default value is never returned; a failure rethrows instead.
      TResult obj = default (TResult);
      DaltavoTransaction transaction = DaltavoTransaction.GetTransaction(document);
      bool started = false;
      try
      {
        transaction.Start(strTransactionName);
        started = true;
        if (failuresPreprocessor != null)
        {
          FailureHandlingOptions options = transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(failuresPreprocessor);
          options.SetClearAfterRollback(true);
          transaction.SetFailureHandlingOptions(options);
        }
        obj = functionTry();
        transaction.Commit();
      }
      catch
      {
        actionCatch?.Invoke();
        if (started)
          transaction.RollBack();
        throw;
      }
      finally
      {
        actionFinally?.Invoke();
      }
      return obj;
    }
  }
}
