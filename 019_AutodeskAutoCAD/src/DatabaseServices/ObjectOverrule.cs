/*
 * Base for object overrules whose default Open, Close, Cancel and Erase forward to the native
 * overrule with the object's native pointer. Each of those four checks the returned status and
 * throws on any nonzero value. SetIdFilter is sealed, so subclasses cannot change how the id list
 * filter is registered.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbObjectOverrule")]
public abstract class ObjectOverrule : Overrule
{
	internal unsafe AcDbObjectOverrule* GetImpObj()
	{
		return (AcDbObjectOverrule*)base.GetImpObj();
	}

	internal ObjectOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe void Open(DBObject dbObject, OpenMode mode)
	{
		// The open mode is cast to the native enum by value, so both enums must keep matching
		// numbers.
		int num = (int)Module1.sth((AcMgObjectOverrule*)GetImpObj(), dbObject.GetImpObj(), (AcDb.OpenMode)mode);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe void Close(DBObject dbObject)
	{
		int num = (int)Module1.sti((AcMgObjectOverrule*)GetImpObj(), dbObject.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe void Cancel(DBObject dbObject)
	{
		int num = (int)Module1.stj((AcMgObjectOverrule*)GetImpObj(), dbObject.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe void Erase(DBObject dbObject, [MarshalAs(UnmanagedType.U1)] bool erasing)
	{
		// erasing crosses as a one-byte bool because of the U1 marshalling on the parameter.
		int num = (int)Module1.stk((AcMgObjectOverrule*)GetImpObj(), dbObject.GetImpObj(), erasing);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vsk((aco*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
