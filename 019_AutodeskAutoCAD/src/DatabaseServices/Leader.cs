/*
 * Exposes a few native leader settings to managed callers through a wrapper that derives from
 * Curve and holds a pointer to the native object. Every member follows one pattern. It looks up an
 * entry in NativeFunctionTable, turns it into a thiscall delegate, calls it with the typed native
 * pointer from GetImpObj and then calls GC.KeepAlive(this). Members whose native call returns an
 * int status throw through Interop.ThrowExceptionForErrorStatus when that status is not
 * ErrorStatus.OK. The two boolean setters return nothing, so no status is checked for them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Security;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
[Wrapper("AcDbLeader")]
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Leader, acdbmgd]], acdbmgd")]
public unsafe class Leader : Curve
{

  /// <summary>
  /// Hides the base accessor and reinterprets the same pointer as an AcDbLeader pointer, which is
  /// the this argument every delegate below expects; the cast itself checks nothing.
  /// </summary>
  internal new unsafe AcDbLeader * GetImpObj() 
  {
    return (AcDbLeader *)base.GetImpObj();
  }

  /// <summary>
  /// The delegates in this class use the thiscall convention, so the first argument lands where a
  /// native member function expects this; booleans cross as a byte, 1 for true and 0 for false.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate byte HasArrowHeadGetFunc(AcDbLeader * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void HasArrowHeadSetFunc(AcDbLeader * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate byte IsSplinedGetFunc(AcDbLeader * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void IsSplinedSetFunc(AcDbLeader * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int SetDimstyleDataFunc(AcDbLeader * obj, AcDbDimStyleTableRecord * parent);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate AcDbLeader.AnnoType AnnoTypeGetFunc(AcDbLeader *obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double AnnoHeightGetFunc(AcDbLeader * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double AnnoWidthGetFunc(AcDbLeader * obj);

  /// <summary>
  /// Passes the native pointer and the autoDelete flag unchanged to the Curve constructor; this
  /// class keeps no state of its own.
  /// </summary>
  protected internal Leader(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}

  public virtual bool HasArrowHead
  {

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      // A new delegate is built from the table entry on each assignment; the native setter returns
      // void, so nothing is checked and no exception comes from it here.
      HasArrowHeadSetFunc func = (HasArrowHeadSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_set_HasArrowHead, typeof(HasArrowHeadSetFunc));
      func(GetImpObj(), (byte)(value ? 1 : 0));
      // Only the raw pointer was passed down, so this keeps the wrapper reachable until the native
      // call has returned.
      GC.KeepAlive(this);
    }
  }

  public virtual bool IsSplined
  {

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      IsSplinedSetFunc func = (IsSplinedSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_set_IsSplined, typeof(IsSplinedSetFunc));
      func(GetImpObj(), (byte)(value ? 1 : 0));
      GC.KeepAlive(this);
    }
  }

  public void SetDimstyleData(DimStyleTableRecord style)
  {
    SetDimstyleDataFunc func = (SetDimstyleDataFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_SetDimstyleData, typeof(SetDimstyleDataFunc));
    int ret_val;
    {
      // A null style throws NullReferenceException at style.GetImpObj() before any native call is
      // made.
      ret_val = func(GetImpObj(), style.GetImpObj());
    }
    // Any status other than OK becomes a managed exception; when that happens, the KeepAlive below
    // is not reached.
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public AnnotationType AnnoType
  {
    [Category("Misc")]
    get
    {
      AnnoTypeGetFunc func = (AnnoTypeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_get_AnnoType, typeof(AnnoTypeGetFunc));
      // The native enum is cast to AnnotationType by numeric value, so each managed member must
      // carry the same number as its native counterpart.
      AnnotationType ret_val = (AnnotationType)func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [UnitType(UnitType.Distance)]
  public double AnnoHeight
  {
    [Category("Geometry")]
    get
    {
      AnnoHeightGetFunc func = (AnnoHeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_get_AnnoHeight, typeof(AnnoHeightGetFunc));
      // The native double is returned as it is; this getter has no status to check.
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [UnitType(UnitType.Distance)]
  public double AnnoWidth
  {
    [Category("Geometry")]
    get
    {
      AnnoWidthGetFunc func = (AnnoWidthGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbLeader_get_AnnoWidth, typeof(AnnoWidthGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}
}
