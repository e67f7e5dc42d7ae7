/*
 * Exposes a native polyline's per-segment geometry, flags and memory operations to managed code.
 * Segment lookups take an int index and convert it to uint. They then either return the segment
 * type directly or have the native side fill a newly created managed geometry object, which is
 * returned after the status check. Properties read native flags and values through thiscall
 * delegates built from NativeFunctionTable, passing the typed pointer from GetImpObj and ending
 * with GC.KeepAlive(this). Closed is answered by the Curve base class rather than by a native
 * entry here.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Security;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
[Wrapper("AcDbPolyline")]
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Polyline, acdbmgd]], acdbmgd")]
public unsafe partial class Polyline : Curve
{

  /// <summary>
  /// Reinterprets the Curve base pointer as AcDbPolyline, the this argument of every delegate
  /// below; no type check is made.
  /// </summary>
  internal new unsafe AcDbPolyline * GetImpObj() 
  {
    return (AcDbPolyline *)base.GetImpObj();
  }

  /// <summary>
  /// Segment indexes reach the native side as uint, while the public methods take int and convert.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate AcDbPolyline.SegType GetSegmentTypeFunc(AcDbPolyline * obj, uint index);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int GetLineSegment2dAtFunc(AcDbPolyline * obj, uint index, AcGeLineSeg2d * str);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int GetArcSegment2dAtFunc(AcDbPolyline * obj, uint index, AcGeCircArc2d * str);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int GetLineSegmentAtFunc(AcDbPolyline * obj, uint index, AcGeLineSeg3d * str);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int GetArcSegmentAtFunc(AcDbPolyline * obj, uint index, AcGeCircArc3d * str);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool PlinegenGetFunc(AcDbPolyline * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void PlinegenSetFunc(AcDbPolyline * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double ElevationGetFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double ThicknessGetFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool IsOnlyLinesGetFunc(AcDbPolyline * obj);

  /// <summary>
  /// The native vertex count is unsigned, and NumberOfVertices converts it to int.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate uint NumberOfVerticesGetFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int MinimizeMemoryFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int MaximizeMemoryFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool HasBulgesGetFunc(AcDbPolyline * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool HasWidthGetFunc(AcDbPolyline * obj);

  /// <summary>
  /// Passes the native pointer and autoDelete unchanged to the Curve constructor.
  /// </summary>
  protected internal Polyline(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}

  public SegmentType GetSegmentType(int index)
  {
    GetSegmentTypeFunc func = (GetSegmentTypeFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_GetSegmentType, typeof(GetSegmentTypeFunc));
    // The index is cast to uint, so -1 arrives as 4294967295; the segment type comes back with no
    // status check.
    SegmentType ret_val = (SegmentType)func(GetImpObj(), (uint)index);
    GC.KeepAlive(this);
    return ret_val;
  }

  public LineSegment2d GetLineSegment2dAt(int index)
  {
    GetLineSegment2dAtFunc func = (GetLineSegment2dAtFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_GetLineSegment2dAt, typeof(GetLineSegment2dAtFunc));
    // A new, empty LineSegment2d is created; the native call writes the segment into its native
    // object, and the same instance is returned only when the status is OK.
    LineSegment2d seg = new LineSegment2d();
    int ret_val;
    {
      ret_val = func(GetImpObj(), (uint)index, seg.GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
    return seg;
  }

  public CircularArc2d GetArcSegment2dAt(int index)
  {
    GetArcSegment2dAtFunc func = (GetArcSegment2dAtFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_GetArcSegment2dAt, typeof(GetArcSegment2dAtFunc));
    CircularArc2d arc = new CircularArc2d();
    int ret_val;
    {
      ret_val = func(GetImpObj(), (uint)index, arc.GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
    return arc;
  }

  public LineSegment3d GetLineSegmentAt(int index)
  {
    GetLineSegmentAtFunc func = (GetLineSegmentAtFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_GetLineSegmentAt, typeof(GetLineSegmentAtFunc));
    // The 3d line and arc getters mirror the 2d ones: create the geometry object, let the native
    // side fill it, and throw on a non-OK status.
    LineSegment3d seg = new LineSegment3d();
    int ret_val;
    {
      ret_val = func(GetImpObj(), (uint)index, seg.GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
    return seg;
  }

  public CircularArc3d GetArcSegmentAt(int index)
  {
    GetArcSegmentAtFunc func = (GetArcSegmentAtFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_GetArcSegmentAt, typeof(GetArcSegmentAtFunc));
    CircularArc3d arc = new CircularArc3d();
    int ret_val;
    {
      ret_val = func(GetImpObj(), (uint)index, arc.GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
    return arc;
  }

  public new bool Closed
  { 
    [Category("Misc")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      // The value comes from Curve.Closed; this declaration hides it only to expose a getter with
      // its own Category attribute.
      return base.Closed;
    }
  }

  public bool Plinegen
  {
    [Category("Misc")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      PlinegenGetFunc func = (PlinegenGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_Plinegen, typeof(PlinegenGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      PlinegenSetFunc func = (PlinegenSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_set_Plinegen, typeof(PlinegenSetFunc));
      // The native setter returns void, so true or false is sent as 1 or 0 with no status check.
      func(GetImpObj(), (byte)(value ? 1 : 0));
      GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Elevation and Thickness have getters only in this class and return the native doubles without
  /// any status check.
  /// </summary>
  [Category("Geometry")]
  [UnitType(UnitType.Distance)]
  public double Elevation
  {
    get
    {
      ElevationGetFunc func = (ElevationGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_Elevation, typeof(ElevationGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [Category("General")]
  [UnitType(UnitType.Distance)]
  public double Thickness
  {
    get
    {
      ThicknessGetFunc func = (ThicknessGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_Thickness, typeof(ThicknessGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  public bool IsOnlyLines
  {
    [Category("Geometry")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      IsOnlyLinesGetFunc func = (IsOnlyLinesGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_IsOnlyLines, typeof(IsOnlyLinesGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  public int NumberOfVertices
  {
    [Category("Geometry")]
    get
    {
      NumberOfVerticesGetFunc func = (NumberOfVerticesGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_NumberOfVertices, typeof(NumberOfVerticesGetFunc));
      uint ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      // In the default unchecked context, a count above int.MaxValue would wrap to a negative
      // number in this cast.
      return (int)ret_val;
    }
  }

  public void MinimizeMemory()
  {
    MinimizeMemoryFunc func = (MinimizeMemoryFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_MinimizeMemory, typeof(MinimizeMemoryFunc));
    int ret_val;
    {
      // MinimizeMemory and MaximizeMemory take no arguments and throw when the native call reports
      // a non-OK status.
      ret_val = func(GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public void MaximizeMemory()
  {
    MaximizeMemoryFunc func = (MaximizeMemoryFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_MaximizeMemory, typeof(MaximizeMemoryFunc));
    int ret_val;
    {
      ret_val = func(GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public bool HasBulges
  {
    [Category("Geometry")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      HasBulgesGetFunc func = (HasBulgesGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_HasBulges, typeof(HasBulgesGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  public bool HasWidth
  {
    [Category("Geometry")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      HasWidthGetFunc func = (HasWidthGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbPolyline_get_HasWidth, typeof(HasWidthGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}
}
