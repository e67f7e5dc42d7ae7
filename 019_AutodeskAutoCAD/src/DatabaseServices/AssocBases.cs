/*
 * Managed wrappers for native associative-framework objects, plus a callback holder. Each wrapper
 * class passes its native pointer and auto-delete flag to its base constructor. It also hides the
 * base GetImpObj with a version that casts the same pointer to its own native class, so a caller
 * holding a more derived reference gets the more specific pointer type. AssocEvaluationCallback
 * stands apart: it derives from no wrapper, keeps its own pointer and ownership flag, and frees
 * the native object itself in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // The bases of the associative framework's wrappers: actions, action bodies, dependency bodies,
    // the dependency protocol extension and the evaluation callback.

    [Wrapper("AcDbAssocAction")]
    public class AssocAction : DBObject
    {
        /// <summary>
        /// Hides rather than overrides the base method, so the pointer type returned depends on the
        /// static type of the reference used. The cast is unchecked and assumes the native object
        /// really is an AcDbAssocAction.
        /// </summary>
        internal new unsafe AcDbAssocAction* GetImpObj()
        {
            return (AcDbAssocAction*)base.GetImpObj();
        }

        protected internal AssocAction(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbAssocActionBody")]
    public abstract class AssocActionBody : DBObject
    {
        internal new unsafe AcDbAssocActionBody* GetImpObj()
        {
            return (AcDbAssocActionBody*)base.GetImpObj();
        }

        protected internal AssocActionBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbAssocDependencyBody")]
    public abstract class AssocDependencyBody : DBObject
    {
        internal new unsafe AcDbAssocDependencyBody* GetImpObj()
        {
            return (AcDbAssocDependencyBody*)base.GetImpObj();
        }

        protected internal AssocDependencyBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbAssocDimDependencyBodyBase")]
    public abstract class AssocDimDependencyBodyBase : AssocDependencyBody
    {
        internal new unsafe AcDbAssocDimDependencyBodyBase* GetImpObj()
        {
            return (AcDbAssocDimDependencyBodyBase*)base.GetImpObj();
        }

        protected internal AssocDimDependencyBodyBase(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Wrapper("AcDbAssocDependencyPE")]
    public abstract class AssocDependencyPE : RXObject
    {
        protected internal AssocDependencyPE(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>The callback the associative framework calls while it evaluates actions.</summary>
    public abstract class AssocEvaluationCallback : IDisposable
    {
        private unsafe AcDbAssocEvaluationCallback* m_imp;
        private bool m_autoDelete;

        internal unsafe AcDbAssocEvaluationCallback* GetImpObj()
        {
            return m_imp;
        }

        /// <summary>
        /// Leaves m_imp null, so Dispose frees nothing for an instance made this way.
        /// </summary>
        protected AssocEvaluationCallback()
        {
        }

        /// <summary>The dragging state of the evaluation the callback is part of.</summary>
        public virtual unsafe AssocDraggingState DraggingState()
        {
            return NativeMethods.EvaluationCallbackDraggingState(m_imp);
        }

        /// <summary>
        /// Takes ownership of the native callback only when autoDelete is true; otherwise Dispose
        /// leaves the native object alive.
        /// </summary>
        internal unsafe AssocEvaluationCallback(AcDbAssocEvaluationCallback* unmanagedObjPtr, bool autoDelete)
        {
            m_imp = unmanagedObjPtr;
            m_autoDelete = autoDelete;
        }

        public unsafe void Dispose()
        {
            // Only an owning, still-set pointer is deleted, and clearing m_imp afterwards makes a
            // second Dispose do nothing.
            if (m_autoDelete && m_imp != null)
                global::Module1.delete(m_imp, 8);
            m_imp = null;
            GC.SuppressFinalize(this);
        }
    }
}
