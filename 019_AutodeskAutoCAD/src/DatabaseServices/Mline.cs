/*
 * Wraps a native entity's justification, scale, closed state, cap-suppression flags and vertex
 * count behind managed properties. Each accessor resolves its native function from
 * NativeFunctionTable and calls it through a thiscall delegate with the typed pointer from
 * GetImpObj. It finishes with GC.KeepAlive(this), so the wrapper stays reachable until the native
 * call returns. Setters whose native function returns an int status throw on anything but
 * ErrorStatus.OK. The two cap-suppression setters return nothing and are not checked.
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
[Wrapper("AcDbMline")]
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Mline, acdbmgd]], acdbmgd")]
public unsafe class Mline : Entity
{

  /// <summary>
  /// Reinterprets the base Entity pointer as AcDbMline, the this argument every delegate below
  /// takes; no type check is made.
  /// </summary>
  internal new unsafe AcDbMline * GetImpObj() 
  {
    return (AcDbMline *)base.GetImpObj();
  }

  /// <summary>
  /// Justification crosses the boundary as a signed byte, not as the managed enum type.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate sbyte JustificationGetFunc(AcDbMline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int JustificationSetFunc(AcDbMline * obj, sbyte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double ScaleGetFunc(AcDbMline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ScaleSetFunc(AcDbMline * obj, double value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool IsClosedGetFunc(AcDbMline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int IsClosedSetFunc(AcDbMline * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool SupressStartCapsGetFunc(AcDbMline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void SupressStartCapsSetFunc(AcDbMline * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool SupressEndCapsGetFunc(AcDbMline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void SupressEndCapsSetFunc(AcDbMline * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int NumberOfVerticesGetFunc(AcDbMline * obj);

  /// <summary>
  /// Passes the native pointer and autoDelete to the Entity constructor unchanged; this class adds
  /// no fields.
  /// </summary>
  protected internal Mline(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}

  public MlineJustification Justification
  {
    [Category("Misc")]
    get
    {
      JustificationGetFunc func = (JustificationGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_Justification, typeof(JustificationGetFunc));
      sbyte ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      // The signed byte is cast to MlineJustification by numeric value, so the managed enum
      // numbers must match the native ones.
      return (MlineJustification)ret_val;
    }

    set
    {
      JustificationSetFunc func = (JustificationSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_set_Justification, typeof(JustificationSetFunc));
      int ret_val;
      {
        // The enum is narrowed to sbyte; in the default unchecked context a value outside -128 to
        // 127 wraps, for example 200 becomes -56.
        ret_val = func(GetImpObj(), (sbyte)value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Unitless)]
  public double Scale
  {
    [Category("Misc")]
    get
    {
      ScaleGetFunc func = (ScaleGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_Scale, typeof(ScaleGetFunc));
      // Scale is returned as the native double without a status check; the setter below does check
      // one.
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      ScaleSetFunc func = (ScaleSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_set_Scale, typeof(ScaleSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool IsClosed
  {
    [Category("Geometry")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      IsClosedGetFunc func = (IsClosedGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_IsClosed, typeof(IsClosedGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      IsClosedSetFunc func = (IsClosedSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_set_IsClosed, typeof(IsClosedSetFunc));
      int ret_val;
      {
        // true goes over as 1 and false as 0; a non-OK status from the native setter is thrown
        // below.
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool SupressStartCaps
  {
    [Category("Misc")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      SupressStartCapsGetFunc func = (SupressStartCapsGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_SupressStartCaps, typeof(SupressStartCapsGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      SupressStartCapsSetFunc func = (SupressStartCapsSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_set_SupressStartCaps, typeof(SupressStartCapsSetFunc));
      // The native setter returns void, so there is no status to test, and an unaccepted value
      // raises no exception here; SupressEndCaps behaves the same.
      func(GetImpObj(), (byte)(value ? 1 : 0));
      GC.KeepAlive(this);
    }
  }

  public bool SupressEndCaps
  {
    [Category("Misc")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      SupressEndCapsGetFunc func = (SupressEndCapsGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_SupressEndCaps, typeof(SupressEndCapsGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      SupressEndCapsSetFunc func = (SupressEndCapsSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_set_SupressEndCaps, typeof(SupressEndCapsSetFunc));
      func(GetImpObj(), (byte)(value ? 1 : 0));
      GC.KeepAlive(this);
    }
  }

  public int NumberOfVertices
  {
    [Category("Geometry")]
    get
    {
      NumberOfVerticesGetFunc func = (NumberOfVerticesGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMline_get_NumberOfVertices, typeof(NumberOfVerticesGetFunc));
      // The native count is already an int and is returned as it is.
      int ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}
}
