/*
 * Base for transform overrules whose defaults forward explode and drag decisions to the native
 * overrule. Explode checks its status and throws on nonzero, while the two drag queries return the
 * native bool directly. SetIdFilter is sealed and registers a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTransformOverrule")]
public abstract class TransformOverrule : Overrule
{
	internal unsafe AcDbTransformOverrule* GetImpObj()
	{
		return (AcDbTransformOverrule*)base.GetImpObj();
	}

	internal TransformOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe void Explode(Entity entity, DBObjectCollection entitySet)
	{
		AcDbTransformOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		AcDbVoidPtrArray* impObj3 = entitySet.GetImpObj();
		// entitySet's native array is passed, so exploded results are added to the caller's
		// collection.
		int num = (int)Module1.spv((AcMgTransformOverrule*)impObj, impObj2, impObj3);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool CloneMeForDragging(Entity entity)
	{
		AcDbTransformOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// The native bool is first turned into 0 or 1 and then back into a bool, so any true value
		// is returned as plain true.
		byte result = (Module1.spw((AcMgTransformOverrule*)impObj, impObj2) ? ((byte)1) : ((byte)0));
		GC.KeepAlive(this);
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool HideMeForDragging(Entity entity)
	{
		AcDbTransformOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// Returned as is; no status is involved.
		bool result = Module1.spx((AcMgTransformOverrule*)impObj, impObj2);
		GC.KeepAlive(this);
		return result;
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vtj((ade*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
