/*
 * Base for grip overrules that forwards stretch-point and grip-status calls to the native
 * overrule. It also holds a map from native pointer values to grip data lists, shared within the
 * assembly through EntityMap. SetIdFilter is sealed and registers a List filter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbGripOverrule")]
public abstract class GripOverrule : Overrule
{
	/// <summary>
	/// Keyed by native pointer value; readonly, so EntityMap always hands out this same dictionary
	/// and callers modify it in place.
	/// </summary>
	private readonly Dictionary<nint, List<GripData>> m_entityGripDataMap = new Dictionary<nint, List<GripData>>();

	internal unsafe AcDbGripOverrule* GetImpObj()
	{
		return (AcDbGripOverrule*)base.GetImpObj();
	}

	internal GripOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal Dictionary<nint, List<GripData>> EntityMap => m_entityGripDataMap;

	public virtual unsafe void GetStretchPoints(Entity entity, Point3dCollection stretchPoints)
	{
		AcDbGripOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		gj* impObj3 = stretchPoints.GetImpObj();
		// The native side fills stretchPoints through its native pointer; a nonzero status throws.
		int num = (int)Module1.sqn((AcMgGripOverrule*)impObj, impObj2, impObj3);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe void OnGripStatusChanged(Entity entity, GripStatus status)
	{
		AcDbGripOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// The grip status enum is cast by value, and no status comes back to check.
		Module1.sqp((AcMgGripOverrule*)impObj, impObj2, (AcDb.GripStat)status);
		GC.KeepAlive(this);
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vtg((adb*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
