/*
 * Base for properties overrules whose default List forwards the entity to the native overrule.
 * SetIdFilter is sealed and registers a List filter.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbPropertiesOverrule")]
public abstract class PropertiesOverrule : Overrule
{
	internal unsafe AcDbPropertiesOverrule* GetImpObj()
	{
		return (AcDbPropertiesOverrule*)base.GetImpObj();
	}

	internal PropertiesOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public virtual unsafe void List(Entity entity)
	{
		AcDbPropertiesOverrule* impObj = GetImpObj();
		AcDbEntity* impObj2 = entity.GetImpObj();
		// The native call returns nothing that is checked, and this method reports no result to
		// the caller.
		Module1.spb((AcMgPropertiesOverrule*)impObj, impObj2);
	}

	public sealed override unsafe void SetIdFilter(ObjectId[] ids)
	{
		Module1.vtr((adi*)GetImpObj(), OverruleFilter.Type.List, ids);
		GC.KeepAlive(this);
	}
}
