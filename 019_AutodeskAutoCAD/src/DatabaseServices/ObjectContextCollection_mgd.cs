using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// A sentinel enumerator over an ObjectContextCollection.
	/// <para>Corresponding unmanaged method: AcDbObjectContextCollectionIterator</para>
	/// </summary>
	/// <remarks>
	///     <para>
	///     <bold>Library: </bold>Link with AcDbMgd.dll.
	///     </para>
	/// </remarks>

	[Wrapper("AcDbObjectContextCollectionIterator")]
    public abstract partial class ObjectContextCollectionEnumerator : RXObject, IEnumerator
    {
        /// <summary>
        /// Internal constructor visible to derived classes
        /// only.
        /// </summary>
        protected ObjectContextCollectionEnumerator()
            : base(IntPtr.Zero, true)
        {
        }

        internal unsafe AcDbObjectContextCollectionIterator* GetImpObj()
        {
            AcDbObjectContextCollectionIterator *ret =
                (AcDbObjectContextCollectionIterator*)UnmanagedObject.ToPointer();
            System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// This starts true, so the enumerator begins positioned before the first element, as
        /// IEnumerator requires.
        /// </summary>
        bool m_bBeforeFirst = true;
        /// <summary>
        /// The non-generic Current forwards to the typed Current, so foreach over IEnumerable and
        /// typed access return the same element.
        /// </summary>
        object IEnumerator.Current { get { return this.Current; } }
    }

	/// <summary>
	/// Internal, non-abstract enumerator wrapper
	/// </summary>
	internal sealed class ImpObjectContextCollectionEnumerator : ObjectContextCollectionEnumerator
    {
        /// <summary>
        /// This constructor passes two arguments, but the only base constructor shown takes none
        /// and wraps IntPtr.Zero with autoDelete true.
        /// </summary>
        protected internal ImpObjectContextCollectionEnumerator(IntPtr unmanagedObjPtr,
            bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

	/// <summary>
	/// An ObjectContextCollection.  This abstract class can be used for client-based implementations.
	/// <para>Corresponding unmanaged method: AcDbObjectContextCollection</para>
	/// </summary>
	/// <remarks>
	///     <para>
	///     <bold>Library: </bold>Link with AcDbMgd.dll.
	///     </para>
	/// </remarks>

	[Wrapper("AcDbObjectContextCollection")]
    public abstract partial class ObjectContextCollection : RXObject, IEnumerable
    {
        /// <summary>
        /// A collection made through this constructor wraps no native object: the pointer is
        /// IntPtr.Zero and autoDelete is false. GetImpObj on it yields a null pointer.
        /// </summary>
        protected ObjectContextCollection()
            : base(IntPtr.Zero, false)
        {
        }

        internal unsafe AcDbObjectContextCollection* GetImpObj()
        {
            AcDbObjectContextCollection *ret =
                (AcDbObjectContextCollection*)UnmanagedObject.ToPointer();
            System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// autoDelete is always false here. The wrapper never frees the native collection, whose
        /// lifetime stays with its native owner.
        /// </summary>
        protected internal ObjectContextCollection(IntPtr unmanagedPointer)
            : base(unmanagedPointer, false)
        {
        }

        // Implements IEnumerable interface.

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

	/// <summary>
	/// Internal, non-abstract wrapper for ObjectContextCollection.
	/// </summary>
	internal sealed class ImpObjectContextCollection : ObjectContextCollection
    {
        /// <summary>
        /// The autoDelete argument is accepted but not passed on. The base constructor fixes it to
        /// false, so this wrapper never deletes the native collection, whatever the caller asks
        /// for.
        /// </summary>
        protected internal ImpObjectContextCollection(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr)
        {
        }
    }
}
