/*
 * Keeps one manager per Revit Document in a static dictionary so that nested transaction requests
 * on that document stack up instead of conflicting. The first Start opens an outer Transaction,
 * and every Start made while a level is open pushes a SubTransaction. Commit and RollBack always
 * act on the innermost open level: the top of the stack first, then the outer Transaction. Once
 * nothing is left open, the manager removes itself from the dictionary, so the next GetManager
 * call for that document creates a fresh one. Each Start must therefore be matched by a Commit or
 * RollBack for the manager to be released.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Transactions
{
    public class DocumentTransactionManager
    {
        #region Private Members

        /// <summary>
        /// Shared by all instances; it gains an entry in GetManager and loses it in Execute once no
        /// level is open.
        /// </summary>
        private static Dictionary<Document, DocumentTransactionManager> managers;
        Transaction transaction;
        /// <summary>
        /// Levels opened after the first; the top is the innermost and is the one that Commit and
        /// RollBack close.
        /// </summary>
        Stack<SubTransaction> subTransactions;
        Document ownerDocument;

        bool IsDone
        {
            get
            {
                // True only when there is no outer Transaction and the stack is empty.
                return !(transaction != null || subTransactions.Count > 0);
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Private, so instances come only from GetManager.
        /// </summary>
        DocumentTransactionManager(Document document)
        {
            subTransactions = new Stack<SubTransaction>();
            ownerDocument = document;
        }
        #endregion

        #region Static members

        public static DocumentTransactionManager GetManager(Document document)
        {
            DocumentTransactionManager manager = null;
            // Repeated calls for the same Document return the same instance until it is removed
            // after its last open level closes.
            if (!managers.TryGetValue(document, out manager))
            {
                manager = new DocumentTransactionManager(document);

                managers.Add(document, manager);
            }
            return manager;
        }


        #endregion
        #region Public Methods

        public TransactionStatus Start(string strName)
        {
            TransactionStatus status = TransactionStatus.Uninitialized;
            // Any open level makes this call nested, and the name is then not used.
            if (transaction != null || subTransactions.Count > 0)
            {
                SubTransaction subTransaction = new SubTransaction(ownerDocument);
                status = subTransaction.Start();
                subTransactions.Push(subTransaction);
            }
            else
            {
                // If creating or starting the outer Transaction throws, the field is cleared and a
                // SubTransaction is opened in its place. In that case GetName returns an empty
                // string and no failure handling options are available.
                try
                {
                    transaction = new Transaction(ownerDocument, strName);
                    status = transaction.Start();
                }
                catch
                {
                    transaction = null;
                    SubTransaction subTransaction = new SubTransaction(ownerDocument);
                    status = subTransaction.Start();
                    subTransactions.Push(subTransaction);
                }
            }
            return status;
        }

        public TransactionStatus Commit()
        {
            // Routing through Execute lets the manager drop itself from the dictionary after the
            // last level closes, even when the commit throws.
            return Execute(() => CommitCurrent());
        }

        public TransactionStatus RollBack()
        {
            return Execute(() => RollBackCurrent());
        }

        public FailureHandlingOptions GetFailureHandlingOptions()
        {
            // Only the outer Transaction carries failure handling options, so this returns null
            // when only SubTransactions exist.
            FailureHandlingOptions options = null;
            if (transaction != null)
            {
                options = transaction.GetFailureHandlingOptions();
            }
            return options;
        }

        public bool SetFailureHandlingOptions(FailureHandlingOptions options)
        {
            // Options set here go to the outer Transaction even while SubTransactions are nested
            // inside it.
            if (transaction != null)
            {
                transaction.SetFailureHandlingOptions(options);
                return true;
            }
            return false;
        }

        public TransactionStatus GetStatus()
        {
            // The innermost open level decides the status: the top of the stack, else the outer
            // Transaction, else Uninitialized.
            if (transaction != null && subTransactions.Count == 0)
            {
                return transaction.GetStatus();
            }
            else if (subTransactions.Count > 0)
            {
                return subTransactions.Peek().GetStatus();
            }
            return TransactionStatus.Uninitialized;
        }

        public string GetName()
        {
            if (transaction != null)
            {
                return transaction.GetName();
            }
            return string.Empty;
        }

        #endregion
        #region Private Methods

        private TransactionStatus Execute(Func<TransactionStatus> function)
        {
            try
            {
                return function();
            }
            finally
            {
                // This runs in finally, so the cleanup check happens whether the commit or
                // rollback returned or threw.
                if (IsDone)
                {
                    managers.Remove(ownerDocument);
                }
            }
        }

        private TransactionStatus CommitCurrent()
        {
            TransactionStatus status = TransactionStatus.Uninitialized;
            // Committing with nothing open throws, whereas RollBackCurrent returns Error in the
            // same case.
            if (IsDone)
                throw new Exception(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253838)); //#TRXCOMM01
            // Example: after Start("A") and a nested Start("B"), the first Commit takes the else
            // branch and commits B. The second Commit commits A and clears the field, and Execute
            // then removes the manager.
            if (subTransactions.Count == 0 && transaction != null)
            {
                if (!transaction.HasStarted())
                    throw new Exception(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253914)); //#TRXCHK00
                status = transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
            else
            {
                SubTransaction subTransaction = subTransactions.Peek();
                if (!subTransaction.HasStarted())
                    throw new Exception(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(253914)); //#TRXCHK00
                // The commit happens before the Pop and Dispose, so if it throws, the
                // SubTransaction stays on the stack.
                status = subTransaction.Commit();
                subTransactions.Pop();
                subTransaction.Dispose();
            }
            return status;
        }

        private TransactionStatus RollBackCurrent()
        {
            TransactionStatus status = TransactionStatus.Uninitialized;
            if (IsDone)
                return TransactionStatus.Error;
            if (subTransactions.Count == 0 && transaction != null)
            {
                if (!transaction.HasStarted())
                {
                    transaction.Dispose();
                    transaction = null;
                    return TransactionStatus.Error;
                }
                try
                {
                    {
                        status = transaction.RollBack();
                    }
                }
                finally
                {
                    // Disposing and clearing in finally leaves no outer Transaction behind even if
                    // RollBack throws, so the manager can still be removed.
                    transaction.Dispose();
                    transaction = null;
                }
            }
            else
            {
                // The SubTransaction is popped before the HasStarted check, so it leaves the stack
                // even when Error is returned.
                SubTransaction subTransaction = subTransactions.Pop();
                if (!subTransaction.HasStarted())
                    return TransactionStatus.Error;
                status = subTransaction.RollBack();
                subTransaction.Dispose();
            }
            return status;
        }

        #endregion

        #region Static construction
        /// <summary>
        /// Runs once before the type is first used, so GetManager always finds the dictionary.
        /// </summary>
        static DocumentTransactionManager()
        {
            managers = new Dictionary<Document, DocumentTransactionManager>();
        }
        #endregion
    }//DocumentTransactionManager
}//Transactions
