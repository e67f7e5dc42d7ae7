/*
 * Managed wrappers for native parameter value set objects, each holding an unmanaged pointer
 * through DisposableWrapper and handing it back typed for its own native class. The increment set
 * derives from the min/max set, which derives from the abstract base. DynamicSubObject adapts a
 * sub-object for dynamic binding by pairing it with an id built from its parent.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbParameterValueSet")]
	public abstract class ParameterValueSet : DisposableWrapper
	{
		internal unsafe AcDbParameterValueSet* GetImpObj()
		{
			// The pointer is read first and KeepAlive follows, so this wrapper stays reachable
			// until the read is done and cannot be collected partway through the call.
			void* pointer = base.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcDbParameterValueSet*)((void*)pointer);
		}

		/// <summary>
		/// autoDelete is passed unchanged to the base, and the U1 attribute marshals it as a
		/// one-byte boolean.
		/// </summary>
		internal ParameterValueSet(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Wrapper("AcDbParameterValueSetList")]
	public class ParameterValueSetList : ParameterValueSet
	{
		internal unsafe AcDbParameterValueSetList* GetImpObj()
		{
			void* pointer = base.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcDbParameterValueSetList*)((void*)pointer);
		}

		internal ParameterValueSetList(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	[Wrapper("AcDbParameterValueSetMinMax")]
	public class ParameterValueSetMinMax : ParameterValueSet
	{
		internal unsafe AcDbParameterValueSetMinMax* GetImpObj()
		{
			void* pointer = base.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcDbParameterValueSetMinMax*)((void*)pointer);
		}

		internal ParameterValueSetMinMax(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	/// <summary>
	/// Because it extends the min/max wrapper, an increment set can be passed wherever a min/max
	/// set is expected.
	/// </summary>
	[Wrapper("AcDbParameterValueSetIncrement")]
	public class ParameterValueSetIncrement : ParameterValueSetMinMax
	{
		internal unsafe AcDbParameterValueSetIncrement* GetImpObj()
		{
			void* pointer = base.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcDbParameterValueSetIncrement*)((void*)pointer);
		}

		internal ParameterValueSetIncrement(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

	// =======================================================================
	// Class for extension dynamic property support
	//
	// Lets SubObjects participate in DynamicObject bindings as if they were DBObjects.
	internal class DynamicSubObject : System.Dynamic.IDynamicMetaObjectProvider
	{
		private DynamicObjectId m_id;

		private ISubObject m_subObj;

		public DynamicSubObject(ISubObject subObj)
		{
			// The "as" cast gives null when the parent is not a DBObject, and that null is what
			// reaches the id.
			m_id = new DynamicObjectId(subObj.Parent as DBObject, false);
			m_subObj = subObj;
		}

		// Return a DbObjectProxy which wraps the object.
		public virtual System.Dynamic.DynamicMetaObject GetMetaObject(System.Linq.Expressions.Expression parameter)
		{
			// Binding goes to a DbObjectProxy built from this instance, which reads SubObject and
			// ParentId from it.
			return new DbObjectProxy(parameter, this);
		}

		// The managed SubObject
		public ISubObject SubObject { get { return m_subObj; } }

		// The managed parent id
		public DynamicObjectId ParentId { get { return m_id; } }
	}
}
