/*
 * Keeps one nesting manager per Revit Document in a static pool, so code that starts and ends work
 * on the same document shares one outermost Transaction and stacks SubTransactions beneath it.
 * GetTransaction returns the pooled instance or creates one. Start opens the root Transaction when
 * nothing is open and a SubTransaction for every later Start. Commit and RollBack end the
 * innermost level, which is the top of the stack, or the root once the stack is empty. When no
 * level remains the instance leaves the pool, so the next GetTransaction builds a fresh one; ends
 * must therefore match starts in last-in, first-out order.
 */
using Autodesk.Revit.DB;
using Common;
using System;
using System.Collections.Generic;

namespace Melvemex.DaltavoCAD.Shared.Revit.BL.Platform
{
  public class DaltavoTransaction
  {
    /// <summary>
    /// One entry per document with levels still open. Entries are added in GetTransaction and
    /// removed in HandleTransactionEnd once IsDone holds.
    /// </summary>
    private static Dictionary<Document, DaltavoTransaction> _transactionPool;
    /// <summary>
    /// Outermost level. It is null before the first Start, after that level ends, and when its
    /// start failed.
    /// </summary>
    private Transaction _rootTransaction;
    /// <summary>
    /// Nested levels, innermost on top. Commit and RollBack always end the top before the root.
    /// </summary>
    private Stack<SubTransaction> _subTransactions;
    private Document _document;

    /// <summary>
    /// True both for a fresh instance and for one whose levels have all ended.
    /// </summary>
    private bool IsDone
    {
      get
      {
        return this._rootTransaction == null && this._subTransactions.Count == 0;
      }
    }

    private DaltavoTransaction(Document document)
    {
      ModuleGuard.Runtime.Initialize();
      this._subTransactions = new Stack<SubTransaction>();
      this._document = document;
    }

    /// <summary>
    /// Repeated calls for the same document before every level ends return the same instance, so
    /// nesting is shared across callers.
    /// </summary>
    public static DaltavoTransaction GetTransaction(Document document)
    {
      DaltavoTransaction transaction;
      if (!DaltavoTransaction._transactionPool.TryGetValue(document, out transaction))
      {
        transaction = new DaltavoTransaction(document);
        DaltavoTransaction._transactionPool.Add(document, transaction);
      }
      return transaction;
    }

    public TransactionStatus Start(string strName)
    {
      TransactionStatus transactionStatus;
      // Any open level makes this Start nest, so strName is used only for the root.
      if (this._rootTransaction != null || this._subTransactions.Count > 0)
      {
        SubTransaction subTransaction = new SubTransaction(this._document);
        transactionStatus = subTransaction.Start();
        this._subTransactions.Push(subTransaction);
      }
      else
      {
        // If creating or starting the root throws, the exception is swallowed and a SubTransaction
        // is started instead. That level lives only in the stack, so GetName returns empty and
        // failure-handling options are unavailable for it.
        try
        {
          this._rootTransaction = new Transaction(this._document, strName);
          transactionStatus = this._rootTransaction.Start();
        }
        catch
        {
          // Clearing the field stops IsDone and the end methods from treating a root that failed
          // to start as open.
          this._rootTransaction = null;
          SubTransaction subTransaction = new SubTransaction(this._document);
          transactionStatus = subTransaction.Start();
          this._subTransactions.Push(subTransaction);
        }
      }
      return transactionStatus;
    }

    /// <summary>
    /// Ends the innermost level. HandleTransactionEnd then drops the pool entry if nothing remains
    /// open.
    /// </summary>
    public TransactionStatus Commit()
    {
      return this.HandleTransactionEnd(new Func<TransactionStatus>(this.CommitTransaction));
    }

    public TransactionStatus RollBack()
    {
      return this.HandleTransactionEnd(new Func<TransactionStatus>(this.RollBackTransaction));
    }

    /// <summary>
    /// Returns null when no root is open, for example after the fallback in Start.
    /// </summary>
    public FailureHandlingOptions GetFailureHandlingOptions()
    {
      FailureHandlingOptions handlingOptions = null;
      if (this._rootTransaction != null)
        handlingOptions = this._rootTransaction.GetFailureHandlingOptions();
      return handlingOptions;
    }

    public bool SetFailureHandlingOptions(FailureHandlingOptions options)
    {
      if (this._rootTransaction != null)
      {
        this._rootTransaction.SetFailureHandlingOptions(options);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Reports the innermost level: the top subtransaction when one exists, else the root, else
    /// Uninitialized.
    /// </summary>
    public TransactionStatus GetStatus()
    {
      if (this._rootTransaction != null && this._subTransactions.Count == 0)
        return this._rootTransaction.GetStatus();
      if (this._subTransactions.Count > 0)
        return this._subTransactions.Peek().GetStatus();
      return TransactionStatus.Uninitialized;
    }

    public string GetName()
    {
      if (this._rootTransaction != null)
        return this._rootTransaction.GetName();
      return string.Empty;
    }

    /// <summary>
    /// The finally check runs whether func returns or throws. If a throw leaves levels open, the
    /// instance stays pooled.
    /// </summary>
    private TransactionStatus HandleTransactionEnd(Func<TransactionStatus> func)
    {
      try
      {
        return func();
      }
      finally
      {
        if (this.IsDone)
          DaltavoTransaction._transactionPool.Remove(this._document);
      }
    }

    /// <summary>
    /// Throws when nothing is open, unlike RollBackTransaction, which logs and returns Error.
    /// </summary>
    private TransactionStatus CommitTransaction()
    {
      TransactionStatus transactionStatus = TransactionStatus.Uninitialized;
      if (this.IsDone)
        throw new Exception("Invalid Status, Start must be called first");
      if (this._subTransactions.Count == 0 && this._rootTransaction != null)
      {
        if (!this._rootTransaction.HasStarted())
          throw new Exception("Transaction is not in a State of Start");
        transactionStatus = this._rootTransaction.Commit();
        // Disposing and clearing the root makes IsDone true, since the stack is already empty
        // here.
        this._rootTransaction.Dispose();
        this._rootTransaction = null;
      }
      else
      {
        SubTransaction subTransaction = this._subTransactions.Peek();
        if (!subTransaction.HasStarted())
          throw new Exception("Transaction is not in a State of Start");
        transactionStatus = subTransaction.Commit();
        // Popping only after Commit returns keeps a subtransaction whose Commit threw on the
        // stack.
        this._subTransactions.Pop();
        subTransaction.Dispose();
      }
      return transactionStatus;
    }

    private TransactionStatus RollBackTransaction()
    {
      TransactionStatus transactionStatus = TransactionStatus.Uninitialized;
      if (this.IsDone)
      {
        Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("End called without Start", Array.Empty<object>());
        return TransactionStatus.Error;
      }
      if (this._subTransactions.Count == 0 && this._rootTransaction != null)
      {
        if (!this._rootTransaction.HasStarted())
        {
          // A root that never started is disposed and cleared before Error is returned, so the
          // instance can still leave the pool.
          this._rootTransaction.Dispose();
          this._rootTransaction = null;
          Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("Transaction is not in a State of Start", Array.Empty<object>());
          return TransactionStatus.Error;
        }
        // The finally clears the root even if RollBack throws.
        try
        {
          return this._rootTransaction.RollBack();
        }
        finally
        {
          this._rootTransaction.Dispose();
          this._rootTransaction = null;
        }
      }
      else
      {
        // Popped before the HasStarted check, so an unstarted subtransaction leaves the stack
        // while Error is returned.
        SubTransaction subTransaction = this._subTransactions.Pop();
        if (!subTransaction.HasStarted())
        {
          Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("Transaction is not in a State of Start", Array.Empty<object>());
          return TransactionStatus.Error;
        }
        transactionStatus = subTransaction.RollBack();
        subTransaction.Dispose();
      }
      return transactionStatus;
    }

    /// <summary>
    /// Creates the pool before any GetTransaction call can read it.
    /// </summary>
    static DaltavoTransaction()
    {
      ModuleGuard.Runtime.Initialize();
      DaltavoTransaction._transactionPool = new Dictionary<Document, DaltavoTransaction>();
    }
  }
}
