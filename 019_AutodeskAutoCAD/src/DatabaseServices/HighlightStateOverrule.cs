/*
 * Base for highlight-state overrules; it adds only a typed native-pointer accessor and a sealed
 * SetIdFilter that registers the given ids as a List filter on the native overrule.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbHighlightStateOverrule")]
public abstract class HighlightStateOverrule : Overrule
{
	internal unsafe AcDbHighlightStateOverrule* GetImpObj()
	{
		return (AcDbHighlightStateOverrule*)base.GetImpObj();
	}

	internal HighlightStateOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vsw((acv*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
