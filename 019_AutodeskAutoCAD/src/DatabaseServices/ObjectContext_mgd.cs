using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// An object context defines the kind of framework object that can support it.
	/// <para>Corresponding unmanaged class: AcDbObjectContext</para>
	/// </summary>
	///<remarks>
	///     <para>
	///     <bold>Library: </bold>Link with AcDbMgd.dll.
	///     </para>
	///     <para>
	///     ObjectContext represents a specific context that can be superimposed
	///     upon an object as an overlay. An object can support more than one 
	///     context if the context is registered with the runtime using the 
	///     ObjectContextManager.
	///     </para>
	///     <para>
	///     Eg: object that support annotation context can have a context data that
	///     defines an annotation scale. This information is associated with the object 
	///     independently of what it is, and is propagated with the object when cloned 
	///     or copied. Anonymous and hidden blocks also propagate context data through
	///     from the object that sources them to those that are sourced from them.
	///     </para>
	///     <para>
	///     ObjectContexts provide a minimally complex way of adding capabilities to 
	///     objects without requiring any internal changes to the design of the object
	///     for each new context.
	///     </para>
	///     <para>
	///     Whereas an object that implements a context defines the meaning of the data,
	///     any DBObject can use an ObjectContext, providing the behavior required by 
	///     that context is already provided.
	///     </para>
	///     <para>
	///     Eg: AnnotationScale is a context that that can be applied to any DBObject with
	///     no fundamental types.
	///     </para>
	/// </remarks>

	[Wrapper("AcDbObjectContext")]
    public abstract class ObjectContext : RXObject
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        protected internal ObjectContext(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The pointer is read from UnmanagedObject before GC.KeepAlive. That keeps the wrapper,
        /// and any finalizer that frees the native object when autoDelete is true, from running in
        /// the middle of the read. The caller still has to keep this instance reachable while it
        /// uses the returned pointer.
        /// </summary>
        internal unsafe AcDbObjectContext* GetImpObj()
        {
            AcDbObjectContext *ret = (AcDbObjectContext*)UnmanagedObject.ToPointer();
            System.GC.KeepAlive(this);
            return ret;
        }
    }


	/// <summary>
	/// internal non-abstract wrappers of ObjectContext
	/// </summary> 
	internal sealed class ImpObjectContext : ObjectContext
    {
        /// <summary>
        /// This is the concrete type to use when a native AcDbObjectContext has no more specific
        /// managed wrapper, since ObjectContext itself is abstract and cannot be created.
        /// </summary>
        protected internal ImpObjectContext(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

	/// <summary>
	/// AnnotationScale provides a peristence capability via the ObjectContext.
	/// <para>Corresponding unmanaged method: AcDbAnnotationScale</para>
	/// </summary>
	/// <remarks>
	///     <para>
	///     <bold>Library: </bold>Link with AcDbMgd.dll.
	///     </para>
	/// </remarks>
    [Wrapper("AcDbAnnotationScale")]
    public class AnnotationScale : ObjectContext
    {
        /// <summary>
        /// The new keyword hides the ObjectContext accessor rather than overriding it. A call made
        /// through an ObjectContext reference therefore gets the base pointer type. It reads
        /// UnmanagedObject itself with the same KeepAlive order, instead of casting the base
        /// result.
        /// </summary>
        internal unsafe new AcDbAnnotationScale* GetImpObj()
        {
            AcDbAnnotationScale* ret =
                (AcDbAnnotationScale*)UnmanagedObject.ToPointer();
            System.GC.KeepAlive(this);
            return ret;
        }

        protected internal AnnotationScale(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
