// Stand-in for the family host's API (README, "Stand-ins"): transactions, sub-transactions and
// transaction groups. Each one is a scope on its document's stack of open scopes: it keeps a
// snapshot of the document when it starts, rolling back restores that snapshot, and only the
// innermost open scope may end, as in the family host.
using System;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed
    }

    /// <summary>The state that the three kinds of scope share; <c>Owner</c> is the public object.</summary>
    internal sealed class Scope
    {
        private Document.Snapshot snapshot;

        internal Scope(Document document, object owner)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            Owner = owner;
        }

        internal Document Document { get; }
        internal object Owner { get; }
        internal TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;

        internal TransactionStatus Start()
        {
            if (Status != TransactionStatus.Uninitialized) throw new InvalidOperationException("It has already been started.");
            snapshot = Document.OpenScope(this);
            return Status = TransactionStatus.Started;
        }

        internal TransactionStatus End(bool keep)
        {
            if (Status != TransactionStatus.Started) throw new InvalidOperationException("It is not open.");
            Document.CloseScope(this, snapshot, keep);
            snapshot = null;
            return Status = keep ? TransactionStatus.Committed : TransactionStatus.RolledBack;
        }
    }

    public class Transaction
    {
        private readonly Scope scope;

        public Transaction(Document document, string name) { scope = new Scope(document, this); }

        public TransactionStatus GetStatus() { return scope.Status; }

        public TransactionStatus Start()
        {
            if (scope.Document.HasOpen<Transaction>()) throw new InvalidOperationException("A transaction is already open in the document.");
            return scope.Start();
        }

        public TransactionStatus Commit() { return scope.End(true); }

        public TransactionStatus RollBack() { return scope.End(false); }
    }

    public class SubTransaction
    {
        private readonly Scope scope;

        public SubTransaction(Document document) { scope = new Scope(document, this); }

        public TransactionStatus GetStatus() { return scope.Status; }

        public TransactionStatus Start()
        {
            if (!scope.Document.HasOpen<Transaction>()) throw new InvalidOperationException("A sub-transaction needs an open transaction.");
            return scope.Start();
        }

        public TransactionStatus Commit() { return scope.End(true); }

        public TransactionStatus RollBack() { return scope.End(false); }
    }

    public class TransactionGroup
    {
        private readonly Scope scope;

        public TransactionGroup(Document document, string name) { scope = new Scope(document, this); }

        public TransactionStatus GetStatus() { return scope.Status; }

        public TransactionStatus Start()
        {
            if (scope.Document.HasOpen<Transaction>()) throw new InvalidOperationException("A transaction group can't start while a transaction is open.");
            return scope.Start();
        }

        public TransactionStatus Commit() { return scope.End(true); }

        public TransactionStatus RollBack() { return scope.End(false); }
    }
}
