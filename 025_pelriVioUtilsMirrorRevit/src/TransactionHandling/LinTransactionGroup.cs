/*
 * Wraps one host TransactionGroup for a document so that TransactionManager can hand it out and
 * track it. start opens the group, and commit and rollback act only while it is Started. Both then
 * call finish, which removes the group from TransactionManager's per-document table and from the
 * shared stack of transactions and groups. Dispose rolls back only when the dispose flag is set,
 * so a group whose flag is false stays open after Dispose.
 */
using System;
using Autodesk.Revit.DB;

namespace pelriVio.UtilsMirror.Revit.TransactionHandling
{
    /// <summary>
    /// A transaction group of the host as TransactionManager hands it out: the outermost group of
    /// a document.
    /// </summary>
    public class LinTransactionGroup : IDisposable
    {
        private readonly Document document;
        private readonly TransactionGroup transactionGroup;

        /// <summary>
        /// When true, Dispose rolls the group back if it is still open; TransactionManager sets it
        /// for the groups it hands out.
        /// </summary>
        public bool dispose = false;

        public LinTransactionGroup( Document document, String name )
        {
            this.document = document;
            // The host group is created here but not opened; commit and rollback do nothing until
            // start has been called.
            transactionGroup = new TransactionGroup( document, name );
        }

        //==========================================================================================================
        public void start()
        {
            transactionGroup.Start();
        }

        //==========================================================================================================
        public TransactionStatus getStatus()
        {
            return transactionGroup.GetStatus();
        }

        //==========================================================================================================
        public void commit()
        {
            // A group that is already ended or was never started is left as it is, so a second
            // commit, or a commit after rollback, does nothing.
            if ( getStatus() != TransactionStatus.Started ) return;

            transactionGroup.Commit();
            finish();
        }

        //==========================================================================================================
        public void rollback()
        {
            if ( getStatus() != TransactionStatus.Started ) return;

            transactionGroup.RollBack();
            finish();
        }

        //==========================================================================================================
        public void Dispose()
        {
            // rollback returns at once on a committed group, so disposing after commit keeps the
            // commit.
            if ( dispose ) rollback();
        }

        //==========================================================================================================
        private void finish()
        {
            LinTransactionGroup registered = null;
            // The identity check means the table entry is removed only when this group is the one
            // registered for the document.
            if ( TransactionManager.upmostTransactionGroups.TryGetValue( document, out registered ) && registered == this )
            {
                TransactionManager.upmostTransactionGroups.Remove( document );
            }
            TransactionManager.transactionsAndTransactionGroupsStack.Remove( this );
        }
    }
}
