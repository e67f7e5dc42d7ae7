using System;
using Autodesk.Revit.DB;

namespace pelriVio.UtilsMirror.Revit.TransactionHandling
{
    /// <summary>
    /// A transaction of the host as TransactionManager hands it out: either the one top-level
    /// transaction of a document, shared by every caller that asks for a transaction while it is
    /// open (transactionCount counts them), or, while that one is interrupted, a transaction
    /// nested under it (a sub-transaction of the host) that commits or rolls back alone.
    /// Each caller ends its share with commit( false ) and Dispose, as in a using block; the
    /// host transaction commits when the last share is committed. A caller that disposes without
    /// commit gives up its share; when no share is left, the transaction is rolled back.
    /// </summary>
    public class LinTransaction : IDisposable
    {
        private readonly Document document;
        private readonly String name;
        private Transaction transaction;
        private SubTransaction subTransaction;
        /// <summary>
        /// Shares that have been committed and whose Dispose is still to come.
        /// </summary>
        private int committedShares;

        public LinTransaction( Document document, String name )
        {
            this.document = document;
            this.name = name;
            transactionCount = 1;
        }

        /// <summary>
        /// The callers that hold the transaction.
        /// </summary>
        public int transactionCount { get; internal set; }

        /// <summary>
        /// True while the transaction is interrupted: TransactionManager then hands out the
        /// nested transaction. The interruption ends when the nested transaction ends.
        /// </summary>
        public bool isInsideInterruption { get; private set; }

        public LinTransaction nestedLinTransaction { get; internal set; }

        public LinTransaction parentTransaction { get; internal set; }

        //==========================================================================================================
        public void start()
        {
            if ( parentTransaction == null )
            {
                transaction = new Transaction( document, name );
                transaction.Start();
            }
            else
            {
                subTransaction = new SubTransaction( document );
                subTransaction.Start();
            }
        }

        //==========================================================================================================
        public TransactionStatus getStatus()
        {
            if ( transaction != null ) return transaction.GetStatus();
            if ( subTransaction != null ) return subTransaction.GetStatus();
            return TransactionStatus.Uninitialized;
        }

        //==========================================================================================================
        /// <summary>
        /// Interrupts the transaction: the next getTransaction for the document starts a
        /// transaction nested under this one.
        /// </summary>
        public void interrupt()
        {
            if ( getStatus() != TransactionStatus.Started ) throw new InvalidOperationException( "Only an open transaction can be interrupted." );
            isInsideInterruption = true;
        }

        //==========================================================================================================
        /// <summary>
        /// Ends the caller's share. The host transaction commits when it was the last share, or
        /// at once with bForceCommit (a nested transaction still open commits first).
        /// </summary>
        public void commit( bool bForceCommit )
        {
            if ( getStatus() != TransactionStatus.Started ) return;

            committedShares++;
            if ( --transactionCount > 0 && !bForceCommit ) return;

            if ( nestedLinTransaction != null ) nestedLinTransaction.commit( true );
            if ( transaction != null ) transaction.Commit();
            else subTransaction.Commit();
            finish();
        }

        //==========================================================================================================
        /// <summary>
        /// Rolls the transaction back for every caller that holds it, a nested transaction still
        /// open first.
        /// </summary>
        public void rollback()
        {
            if ( getStatus() != TransactionStatus.Started ) return;

            if ( nestedLinTransaction != null ) nestedLinTransaction.rollback();
            if ( transaction != null ) transaction.RollBack();
            else subTransaction.RollBack();
            finish();
        }

        //==========================================================================================================
        public void Dispose()
        {
            if ( getStatus() != TransactionStatus.Started ) return;

            if ( committedShares > 0 )
            {
                committedShares--;
                return;
            }
            if ( --transactionCount <= 0 ) rollback();
        }

        //==========================================================================================================
        /// <summary>
        /// An ended nested transaction ends its parent's interruption; an ended top-level
        /// transaction leaves TransactionManager.
        /// </summary>
        private void finish()
        {
            isInsideInterruption = false;
            if ( parentTransaction != null )
            {
                parentTransaction.nestedLinTransaction = null;
                parentTransaction.isInsideInterruption = false;
                return;
            }

            LinTransaction registered = null;
            if ( TransactionManager.transactions.TryGetValue( document, out registered ) && registered == this )
            {
                TransactionManager.transactions.Remove( document );
            }
            TransactionManager.transactionsAndTransactionGroupsStack.Remove( this );
        }
    }
}
