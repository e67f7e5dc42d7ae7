/*
 * Base for subentity overrules; it adds only a typed native-pointer accessor and a sealed
 * SetIdFilter that registers the given ids as a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbSubentityOverrule")]
public abstract class SubentityOverrule : Overrule
{
	internal unsafe AcDbSubentityOverrule* GetImpObj()
	{
		return (AcDbSubentityOverrule*)base.GetImpObj();
	}

	internal SubentityOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vte((acz*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
