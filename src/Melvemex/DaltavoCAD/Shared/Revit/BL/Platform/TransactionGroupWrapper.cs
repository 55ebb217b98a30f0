/*
 * Runs work inside a Revit TransactionGroup. On success Assimilate merges the transactions
 * committed inside it into one undo entry; on any exception the whole group is rolled back and the
 * exception rethrown.
 */
using Autodesk.Revit.DB;
using System;

namespace Melvemex.DaltavoCAD.Shared.Revit.BL.Platform
{
  public static class TransactionGroupWrapper
  {
    public static void Wrap(Document document, string strGroupName, Action action)
    {
      TransactionGroup transactionGroup = new TransactionGroup(document, strGroupName);
      try
      {
        transactionGroup.Start();
        action();
        transactionGroup.Assimilate();
      }
      catch
      {
        // This also runs when Start or Assimilate threw, not only when the action failed.
        transactionGroup.RollBack();
        throw;
      }
    }

    public static TResult Wrap<TResult>(Document document, string strGroupName, Func<TResult> function)
    {
      // The default value is never returned; a failure rethrows instead.
      TResult obj = default (TResult);
      TransactionGroup transactionGroup = new TransactionGroup(document, strGroupName);
      try
      {
        transactionGroup.Start();
        obj = function();
        transactionGroup.Assimilate();
      }
      catch
      {
        transactionGroup.RollBack();
        throw;
      }
      return obj;
    }
  }
}
