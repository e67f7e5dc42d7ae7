using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// An ObjectContextManager manages a list of ObjectContexts.
	/// </summary>
	/// <remarks>
	/// The object context manager manages the set of object
	/// contexts that can be applied to an object in a specific
	/// AutoCAD runtime session.
	/// <para>The manager is client-created and is maintained
	/// by the framework runtime. It cannot be saved to
	/// or loaded via a database, but always provides the
	/// object context objects which can persist with a
	/// database.</para>
	/// To define a specific context entry, call the AddContext()
	/// method and pass in an instance of the context
	/// (see AnnotationScale)
	/// <para><bold>Library: </bold>Link with AcDbMgd.dll.</para>
	/// </remarks>

	[Wrapper("AcDbObjectContextManager")]
    public class ObjectContextManager : RXObject
    {
        /// <summary>
        /// The same KeepAlive order applies here. The pointer stays usable only while this manager
        /// wrapper remains reachable.
        /// </summary>
        internal unsafe AcDbObjectContextManager* GetImpObj()
        {
            AcDbObjectContextManager *ret =
                (AcDbObjectContextManager*)UnmanagedObject.ToPointer();
            System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// autoDelete decides whether the native manager is freed when this wrapper is finalized or
        /// disposed, so it should be true only when the wrapper owns the native manager.
        /// </summary>
        protected internal ObjectContextManager(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
