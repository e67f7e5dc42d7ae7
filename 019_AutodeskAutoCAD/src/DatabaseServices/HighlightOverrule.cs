/*
 * Base for highlight overrules; it adds only a typed native-pointer accessor and a sealed
 * SetIdFilter that registers the given ids as a List filter on the native overrule.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbHighlightOverrule")]
public abstract class HighlightOverrule : Overrule
{
	internal unsafe AcDbHighlightOverrule* GetImpObj()
	{
		return (AcDbHighlightOverrule*)base.GetImpObj();
	}

	internal HighlightOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vta((acx*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
