/*
 * Base for geometry overrules whose default intersection handling forwards to the native overrule.
 * Both IntersectWith overloads unwrap every managed argument to its native pointer and call
 * Module1.ssv, differing only in whether a projection plane is passed. A nonzero status throws.
 * SetIdFilter is sealed, so every subclass registers its ids as a List filter the same way.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbGeometryOverrule")]
public abstract class GeometryOverrule : Overrule
{
	internal unsafe AcDbGeometryOverrule* GetImpObj()
	{
		return (AcDbGeometryOverrule*)base.GetImpObj();
	}

	internal GeometryOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe void IntersectWith(Entity entity, Entity ent, Intersect intType, Plane projPlane, Point3dCollection points, nint thisGsMarker, nint otherGsMarker)
	{
		AcDbGeometryOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		AcDbEntity* impObj3 = ent.GetImpObj();
		AcGePlane* impObj4 = projPlane.GetImpObj();
		gj* impObj5 = points.GetImpObj();
		// The GS markers arrive as raw integers and are reinterpreted as pointers; their values go
		// through unchanged.
		void* pointer = (void*)thisGsMarker;
		void* pointer2 = (void*)otherGsMarker;
		// Results are written through the native pointer of points, so the caller's collection
		// receives them.
		int num = (int)Module1.ssv((AcMgGeometryOverrule*)impObj, impObj2, impObj3, (AcDb.Intersect)intType, impObj4, impObj5, pointer, pointer2);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe void IntersectWith(Entity entity, Entity ent, Intersect intType, Point3dCollection points, nint thisGsMarker, nint otherGsMarker)
	{
		AcDbGeometryOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		AcDbEntity* impObj3 = ent.GetImpObj();
		gj* impObj4 = points.GetImpObj();
		void* pointer = (void*)thisGsMarker;
		void* pointer2 = (void*)otherGsMarker;
		// This overload sends no plane, so Module1.ssv is reached through its plane-less form.
		int num = (int)Module1.ssv((AcMgGeometryOverrule*)impObj, impObj2, impObj3, (AcDb.Intersect)intType, impObj4, pointer, pointer2);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		// The filter kind is fixed to List; the ids array is handed over as given.
		Module1.vso((acq*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
