/*
 * Base for drawable overrules whose defaults forward attribute setting and world and viewport
 * drawing to the native overrule with the drawable's and draw context's native pointers. None of
 * these calls checks a status; results come back as returned by the native side. SetIdFilter is
 * sealed and registers the ids as a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiDrawableOverrule")]
public abstract class DrawableOverrule : Overrule
{
	internal unsafe AcGiDrawableOverrule* GetImpObj()
	{
		return (AcGiDrawableOverrule*)base.GetImpObj();
	}

	internal DrawableOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe int SetAttributes(Drawable drawable, DrawableTraits traits)
	{
		AcGiDrawableOverrule* impObj = GetImpObj();
		AcGiDrawable* impObj2 = drawable.GetImpObj();
		AcGiDrawableTraits* impObj3 = traits.GetImpObj();
		// The native result is unsigned; converting it to int in the default unchecked context
		// turns a value with the top bit set, such as 0x80000000, into a negative number.
		uint result = Module1.svi((AcMgDrawableOverrule*)impObj, impObj2, impObj3);
		GC.KeepAlive(this);
		return (int)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool WorldDraw(Drawable drawable, WorldDraw wd)
	{
		AcGiDrawableOverrule* impObj = GetImpObj();
		AcGiDrawable* impObj2 = drawable.GetImpObj();
		AcGiWorldDraw* impObj3 = wd.GetImpObj();
		// The native bool is normalised to 0 or 1 before becoming the managed return value.
		byte result = (Module1.svj((AcMgDrawableOverrule*)impObj, impObj2, impObj3) ? ((byte)1) : ((byte)0));
		GC.KeepAlive(this);
		return (byte)result != 0;
	}

	public virtual unsafe void ViewportDraw(Drawable drawable, ViewportDraw vd)
	{
		AcGiDrawableOverrule* impObj = GetImpObj();
		AcGiDrawable* impObj2 = drawable.GetImpObj();
		AcGiViewportDraw* impObj3 = vd.GetImpObj();
		// No result or status comes back from this draw call.
		Module1.svk((AcMgDrawableOverrule*)impObj, impObj2, impObj3);
		GC.KeepAlive(this);
	}

	public virtual unsafe int ViewportDrawLogicalFlags(Drawable drawable, ViewportDraw vd)
	{
		AcGiDrawableOverrule* impObj = GetImpObj();
		AcGiDrawable* impObj2 = drawable.GetImpObj();
		AcGiViewportDraw* impObj3 = vd.GetImpObj();
		// As in SetAttributes, the unsigned flags are reinterpreted as int, so high-bit flags show
		// up as a negative value.
		uint result = Module1.svl((AcMgDrawableOverrule*)impObj, impObj2, impObj3);
		GC.KeepAlive(this);
		return (int)result;
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.trp((adk*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
