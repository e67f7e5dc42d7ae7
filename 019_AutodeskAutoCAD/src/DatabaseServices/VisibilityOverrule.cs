/*
 * Base for visibility overrules whose defaults read and set an entity's visibility through the
 * native overrule. SetVisibility throws on a nonzero status; the getter has no status to check.
 * SetIdFilter is sealed and registers a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbVisibilityOverrule")]
public abstract class VisibilityOverrule : Overrule
{
	internal unsafe AcDbVisibilityOverrule* GetImpObj()
	{
		return (AcDbVisibilityOverrule*)base.GetImpObj();
	}

	internal VisibilityOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe Visibility Visibility(Entity entity)
	{
		AcDbVisibilityOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// The native visibility enum is cast to the managed one by value.
		AcDb.Visibility result = Module1.sso((AcMgVisibilityOverrule*)impObj, impObj2);
		GC.KeepAlive(this);
		return (Visibility)result;
	}

	public virtual unsafe void SetVisibility(Entity entity, Visibility newVal, [MarshalAs(UnmanagedType.U1)] bool doSubents)
	{
		AcDbVisibilityOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// doSubents is passed as a one-byte bool together with the new value, cast by value.
		int num = (int)Module1.ssp((AcMgVisibilityOverrule*)impObj, impObj2, (AcDb.Visibility)newVal, doSubents);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vss((act*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
