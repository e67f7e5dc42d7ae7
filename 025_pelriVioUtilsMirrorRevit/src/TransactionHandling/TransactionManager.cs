/*
 * Keeps process-wide static bookkeeping, keyed by document, of the Revit transactions and
 * transaction groups opened through the LinTransaction wrappers, so code in different places
 * shares one open transaction per document. getTransaction and getTransactionGroup either return
 * the registered object or create, start and register a new one. Top-level transactions and groups
 * are also appended to one shared stack in creation order, which cleanAllOpenTransactions unwinds
 * from the newest entry. Nested transactions are linked to their parent rather than registered.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace pelriVio.UtilsMirror.Revit.TransactionHandling
{
    /// <summary>
    /// Description: This cannot be static because of the actions that have to be dispatched
    /// and need potentially a reference of something created in a transaction.
    /// </summary>
    public class TransactionManager
    {
        public static bool bDebugTransactionmanager = false;

        /// <summary>
        /// At most one top-level transaction per document is kept here; nested ones hang off it
        /// through nestedLinTransaction.
        /// </summary>
        internal static Dictionary<Document, LinTransaction> transactions = new Dictionary<Document, LinTransaction>();
        internal static Dictionary<Document, LinTransactionGroup> upmostTransactionGroups = new Dictionary<Document, LinTransactionGroup>();
        /// <summary>
        /// Holds both LinTransaction and LinTransactionGroup objects, appended when created, so the
        /// end of the list is the most recent.
        /// </summary>
        internal static List<Object> transactionsAndTransactionGroupsStack = new List<Object>();

        //==========================================================================================================
        public static void cleanAllOpenTransactions()
        {
            int counterOpenTransactionsAborted      = 0;
            int counterOpenTransactionGroupsAborted = 0;

            // Walks from the newest entry to the oldest, so inner work is rolled back before the
            // groups that enclose it.
            for (int id = transactionsAndTransactionGroupsStack.Count - 1; id >= 0; id--)
            {
                Object transactionOrTransactionGroup = transactionsAndTransactionGroupsStack[id];
                LinTransaction linTransaction           = transactionOrTransactionGroup as LinTransaction;
                LinTransactionGroup linTransactionGroup = transactionOrTransactionGroup as LinTransactionGroup;

                if ( linTransaction != null )
                {
                    linTransaction.rollback();
                    linTransaction.Dispose();
                    counterOpenTransactionsAborted++;
                    // Once the stack is empty after a disposal, both document maps are cleared and
                    // the loop stops; this is the only path that clears them.
                    if ( transactionsAndTransactionGroupsStack.Count == 0 )
                    {
                        transactions.Clear();
                        upmostTransactionGroups.Clear();
                        break;
                    }
                }

                if ( linTransactionGroup != null )
                {
                    linTransactionGroup.rollback();
                    linTransactionGroup.Dispose();
                    counterOpenTransactionGroupsAborted++;
                }
            }
        }

        //==========================================================================================================
        public static LinTransaction getTransaction( Document document, String name, bool allowCreation = true )
        {
            LinTransaction linTransaction = null;
            transactions.TryGetValue( document, out linTransaction );
            // With creation disallowed, a document without a transaction yields null, so callers
            // can probe without opening one.
            if ( linTransaction == null && !allowCreation )
            {
                return null;
            }

            if ( linTransaction == null )
            {
                // A new top-level transaction is registered in both the map and the stack before
                // it is started.
                linTransaction = new LinTransaction( document, name );
                transactions.Add( document, linTransaction );
                transactionsAndTransactionGroupsStack.Add( linTransaction );
                linTransaction.start();
                return linTransaction; //New transaction created
            }

            //It is existing already
            LinTransaction linTransactionParent = null;
            // Follows the chain of nested transactions while the current one is interrupted,
            // ending at the first one that isn't, or at null past the last interrupted one.
            while ( linTransaction != null && linTransaction.isInsideInterruption )
            {
                // If transaction is interrupted (by nestedTransaction) we need to execute the nested transaction first:
                linTransactionParent = linTransaction;
                linTransaction       = linTransaction.nestedLinTransaction;
            }

            // Null here means the deepest transaction was itself interrupted, so a fresh nested
            // transaction is attached to it. linTransactionParent is set because the loop ran at
            // least once. Nested transactions are not added to the map or the stack.
            if ( linTransaction == null )
            {
                // Parentheses in order not to create confusion. This is just to create nested transactions:
                linTransaction = new LinTransaction( document, name );
                linTransactionParent.nestedLinTransaction = linTransaction;
                linTransaction.parentTransaction = linTransactionParent;
                linTransaction.start();
                return linTransaction; //Nested transaction created
            }

            // Reusing an existing transaction increments its transactionCount only when
            // allowCreation is true; a probe with allowCreation false returns it unchanged.
            if ( allowCreation )
            {
                ++linTransaction.transactionCount;
            }
            return linTransaction;
        }

        //==========================================================================================================
        /// <summary>
        /// Called when a transaction group is created or needs to be reused. 
        /// </summary>
        /// <param name="document">Document for the transaction</param>
        /// <returns>Requested transaction group or a new created one</returns>
        public static LinTransactionGroup getTransactionGroup( Document document, String name, bool bAllowCreation = true )
        {
            LinTransactionGroup linTransactionGroup = null;
            upmostTransactionGroups.TryGetValue( document, out linTransactionGroup );
            // An existing group is returned as is with no counter change, and with creation
            // disallowed a missing group yields null.
            if ( linTransactionGroup != null || !bAllowCreation) return linTransactionGroup; //Transaction already exists

            linTransactionGroup = new LinTransactionGroup( document, name );
            linTransactionGroup.dispose = true;
            linTransactionGroup.start();

            upmostTransactionGroups.Add( document, linTransactionGroup );
            transactionsAndTransactionGroupsStack.Add( linTransactionGroup );

            return linTransactionGroup; //New transaction created
        }

        // ====================================================================================================
        public static bool isTransactionExisting( Document document )
        {
            LinTransaction linTransaction = null;
            // TryGetValue sets linTransaction to null on a miss, so this is true exactly when the
            // document has an entry in the map.
            return transactions.TryGetValue( document, out linTransaction ) || linTransaction != null;
        }

        // ====================================================================================================
        public static bool isTransactionGroupExisting( Document document )
        {
            LinTransactionGroup linTransactionGroup = null;
            // Unlike isTransactionExisting, an entry whose stored value is null counts as absent
            // here.
            return upmostTransactionGroups.TryGetValue( document, out linTransactionGroup ) && linTransactionGroup != null;
        }
    }
}
