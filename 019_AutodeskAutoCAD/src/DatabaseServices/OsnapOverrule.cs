/*
 * Base for object-snap overrules whose default IsContentSnappable asks the native overrule about
 * the entity. SetIdFilter is sealed and registers the ids as a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbOsnapOverrule")]
public abstract class OsnapOverrule : Overrule
{
	internal unsafe AcDbOsnapOverrule* GetImpObj()
	{
		return (AcDbOsnapOverrule*)base.GetImpObj();
	}

	internal OsnapOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool IsContentSnappable(Entity entity)
	{
		AcDbOsnapOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// The native answer is returned directly; there is no status to check, so this never
		// throws from a status code.
		bool result = Module1.spk((AcMgOsnapOverrule*)impObj, impObj2);
		GC.KeepAlive(this);
		return result;
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vtn((adg*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
