/*
 * Wraps a native compound action parameter, giving its sub-parameter count and an indexer over
 * their object ids.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocCompoundActionParam, acdbmgd]], acdbmgd")]
[Wrapper("AcDbAssocCompoundActionParam")]
public partial class AssocCompoundActionParam : AssocActionParam
{
    internal unsafe AcDbAssocCompoundActionParam* GetImpObj() => (AcDbAssocCompoundActionParam*)base.GetImpObj();
    protected internal AssocCompoundActionParam(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public unsafe int ParamCount { get { int ret_val = Module1.aamz(GetImpObj()); GC.KeepAlive(this); return ret_val; } }
    /// <summary>
    /// The indexer is shorthand for ParamAtIndex, so bounds handling is whatever that method does.
    /// ParamCount is read from native code on each access rather than cached.
    /// </summary>
    public ObjectId this[int index] => ParamAtIndex(index);
}
}
