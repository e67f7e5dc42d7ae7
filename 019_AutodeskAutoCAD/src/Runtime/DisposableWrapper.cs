using System;
using NativeCore;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Base of every managed wrapper of a native object. A wrapper made with autoDelete owns its
    /// native object and deletes it on Dispose or, failing that, when it is finalized; one made
    /// without only points at an object that someone else owns.
    /// </summary>
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        private IntPtr m_imp;
        private bool m_autoDelete;

        protected DisposableWrapper()
        {
        }

        protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
        {
            m_imp = unmanagedPointer;
            m_autoDelete = autoDelete;
        }

        ~DisposableWrapper()
        {
            Dispose(false);
        }

        public IntPtr UnmanagedObject
        {
            get { return m_imp; }
        }

        public bool AutoDelete
        {
            get { return m_autoDelete; }
            protected internal set { m_autoDelete = value; }
        }

        public bool IsDisposed
        {
            get { return m_imp == IntPtr.Zero; }
        }

        /// <summary>
        /// Deletes the native object. Wrappers whose native object is not a plain native block
        /// override this.
        /// </summary>
        protected virtual unsafe void DeleteUnmanagedObject()
        {
            NativeHeap.Delete(m_imp.ToPointer());
        }

        /// <summary>Wraps another native object (one this wrapper let go of, opened again).</summary>
        protected internal void Attach(IntPtr unmanagedPointer, bool autoDelete)
        {
            m_imp = unmanagedPointer;
            m_autoDelete = autoDelete;
            GC.ReRegisterForFinalize(this);
        }

        /// <summary>Lets go of the native object without deleting it.</summary>
        protected internal void Detach()
        {
            m_imp = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_imp != IntPtr.Zero && m_autoDelete)
                DeleteUnmanagedObject();
            m_imp = IntPtr.Zero;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Wrappers are equal when they wrap the same native object.</summary>
        public override bool Equals(object obj)
        {
            DisposableWrapper other = obj as DisposableWrapper;
            return other != null && other.m_imp == m_imp;
        }

        public override int GetHashCode()
        {
            return m_imp.GetHashCode();
        }

        public static bool operator ==(DisposableWrapper a, DisposableWrapper b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(DisposableWrapper a, DisposableWrapper b)
        {
            return !(a == b);
        }
    }
}
