/*
 * These classes are managed wrappers over native view and viewport table records. Each accessor
 * gets the typed native pointer from GetImpObj and calls a matching Interop function. It then
 * calls GC.KeepAlive(this), so the wrapper stays reachable until the native call has returned.
 * Booleans cross the boundary as byte 0 or 1. Accessors whose native call returns a status throw
 * through ThrowExceptionForErrorStatus when it is not OK; the rest ignore the outcome. The
 * thumbnail setter converts a Bitmap into a global memory block, then locks it, hands it over,
 * unlocks it and frees it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Geometry;

#pragma warning disable 1591
namespace Autodesk.AutoCAD.DatabaseServices
{
/// <summary>
/// The Wrapper attribute ties this class to the native AcDbViewTableRecord type.
/// </summary>
[Wrapper("AcDbViewTableRecord")]
public class ViewTableRecord : AbstractViewTableRecord
{
  /// <summary>
  /// Reinterprets the stored UnmanagedObject as the native record pointer without any null check,
  /// so every member depends on the wrapper still holding a live pointer.
  /// </summary>
  internal unsafe AcDbViewTableRecord * GetImpObj() => (AcDbViewTableRecord *) UnmanagedObject.ToPointer();
  /// <summary>
  /// The autoDelete flag is passed straight to the base class, which decides the native object's
  /// lifetime.
  /// </summary>
  protected internal ViewTableRecord(IntPtr obj, [MarshalAs (UnmanagedType.U1)] bool autoDelete) : base(obj, autoDelete) { }
  public unsafe bool IsPaperspaceView { [return: MarshalAs (UnmanagedType.U1)] get {
    // Any nonzero native result maps to true.
    var ret = Interop.acdbAcDbViewTableRecord_getIsPaperspaceView(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    // This setter returns no status, so a rejected change is not reported.
    Interop.acdbAcDbViewTableRecord_setIsPaperspaceView(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool IsUcsAssociatedToView { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewTableRecord_getIsUcsAssociatedToView(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } }
  public unsafe bool ViewAssociatedToViewport { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewTableRecord_getViewAssociatedToViewport(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    // Unlike IsPaperspaceView, this setter checks the native status. On failure it throws before
    // KeepAlive runs.
    var ret = Interop.acdbAcDbViewTableRecord_setViewAssociatedToViewport(GetImpObj(), value ? (byte) 1 : (byte) 0);
    if (ret != (int) ErrorStatus.OK)
      Interop.ThrowExceptionForErrorStatus(ret);
    GC.KeepAlive(this);
  } }
  public unsafe AnnotationScale AnnotationScale { get {
    // Each read wraps the returned pointer in a new AnnotationScale with autoDelete set to true,
    // so two reads yield distinct managed objects.
    var ret = new AnnotationScale(new IntPtr(Interop.acdbGetAnnotationScale(GetImpObj())), true);
    GC.KeepAlive(this);
    return ret;
  } set {
    // Only the native pointer of value is passed. A null value throws NullReferenceException here,
    // before any native call.
    var ip = (AcDbAnnotationScale *) value.UnmanagedObject.ToPointer();
    var ret = Interop.acdbAcDbViewTableRecord_setAnnotationScale(GetImpObj(), ip);
    if (ret != (int) ErrorStatus.OK)
      Interop.ThrowExceptionForErrorStatus(ret);
    GC.KeepAlive(this);
  } }
  /// <summary>
  /// XmlIgnore keeps XML serialization away from this property; null when the view has no thumbnail.
  /// </summary>
  [XmlIgnore]
  public unsafe System.Drawing.Bitmap Thumbnail { get {
    // The value is fetched through ObjectGet under this key, with null as the default when nothing
    // is stored.
    byte[] info = ObjectGet<byte[]>("ViewTableRecord.Thumbnail", null);
    // Converts the stored bitmap-info bytes back into a Bitmap.
    return info == null ? null : Marshaler.BitmapInfoToBitmap(info);
  } set {
    // The returned block belongs to this setter and is released by acdbGlobalFree in the outer
    // finally.
    var ip = Marshaler.BitmapToBitmapInfo(value);
    void * lp = ip.ToPointer();
    try {
      // The block must be locked to get a usable pointer. The nested try blocks guarantee it is
      // unlocked and then freed, in that order, even if setThumbnail throws.
      void * bi = Interop.acdbGlobalLock(lp);
      try {
        var ret = Interop.acdbAcDbViewTableRecord_setThumbnail(GetImpObj(), bi);
        if (ret != (int) ErrorStatus.OK)
          Interop.ThrowExceptionForErrorStatus(ret);
      } finally {
        Interop.acdbGlobalUnlock(bi);
      }
    } finally {
      Interop.acdbGlobalFree(lp);
    }
    GC.KeepAlive(this);
  } }
  /// <summary>
  /// Returns an empty string, not null, when no category is stored.
  /// </summary>
  public string CategoryName => ObjectGet("ViewTableRecord.CategoryName", string.Empty);
  public unsafe void DisassociateUcsFromView() {
    var ret = Interop.acdbAcDbViewTableRecord_disassociateUcsFromView(GetImpObj());
    if (ret != (int) ErrorStatus.OK)
      Interop.ThrowExceptionForErrorStatus(ret);
    GC.KeepAlive(this);
  }
}

/// <summary>
/// The Wrapper attribute ties this class to the native AcDbViewportTableRecord type. Members follow
/// the same call-then-KeepAlive pattern as ViewTableRecord.
/// </summary>
[Wrapper("AcDbViewportTableRecord")]
public class ViewportTableRecord : AbstractViewTableRecord
{
  internal unsafe AcDbViewportTableRecord * GetImpObj() => (AcDbViewportTableRecord *) UnmanagedObject.ToPointer();
  protected internal ViewportTableRecord(IntPtr obj, [MarshalAs (UnmanagedType.U1)] bool autoDelete) : base(obj, autoDelete) { }
  public unsafe bool UcsFollowMode { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getUcsFollowMode(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setUcsFollowMode(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe short CircleSides { get {
    // The native result is narrowed to short.
    var ret = (short) Interop.acdbAcDbViewportTableRecord_getCircleSides(GetImpObj());
    GC.KeepAlive(this);
    return ret;
  } set {
    // The unchecked cast keeps the bit pattern, so a negative value such as -1 reaches native code
    // as 65535.
    Interop.acdbAcDbViewportTableRecord_setCircleSides(GetImpObj(), unchecked ((ushort) value));
    GC.KeepAlive(this);
  } }
  public unsafe bool FastZoomsEnabled { [return: MarshalAs (UnmanagedType.U1)] get {
    // Only the pointer is resolved here; no native accessor is called. The getter always returns
    // true, and the setter discards its value.
    GetImpObj();
    GC.KeepAlive(this);
    return true;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    GetImpObj();
    GC.KeepAlive(this);
  } }
  public unsafe bool IconEnabled { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getIconEnabled(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setIconEnabled(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool IconAtOrigin { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getIconAtOrigin(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setIconAtOrigin(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool GridEnabled { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridEnabled(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setGridEnabled(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool SnapEnabled { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getSnapEnabled(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setSnapEnabled(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool IsometricSnapEnabled { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getIsometricSnapEnabled(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setIsometricSnapEnabled(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe short SnapPair { get {
    // The native short is returned unchanged, with no conversion or range check.
    var ret = Interop.acdbAcDbViewportTableRecord_getSnapPair(GetImpObj());
    GC.KeepAlive(this);
    return ret;
  } set {
    // The value is passed straight through with no range check; native code alone decides whether
    // it is valid.
    Interop.acdbAcDbViewportTableRecord_setSnapPair(GetImpObj(), value);
    GC.KeepAlive(this);
  } }
  [UnitType(UnitType.Angle)]
  public unsafe double SnapAngle { get {
    var ret = Interop.acdbAcDbViewportTableRecord_getSnapAngle(GetImpObj());
    GC.KeepAlive(this);
    return ret;
  } set {
    Interop.acdbAcDbViewportTableRecord_setSnapAngle(GetImpObj(), value);
    GC.KeepAlive(this);
  } }
  public unsafe bool UcsSavedWithViewport { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getUcsSavedWithViewport(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setUcsSavedWithViewport(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool GridBoundToLimits { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridBoundToLimits(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setGridBoundToLimits(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool GridAdaptive { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridAdaptive(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setGridAdaptive(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool GridSubdivisionRestricted { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridSubdivisionRestricted(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setGridSubdivisionRestricted(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe bool GridFollow { [return: MarshalAs (UnmanagedType.U1)] get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridFollow(GetImpObj()) != 0;
    GC.KeepAlive(this);
    return ret;
  } [param: MarshalAs (UnmanagedType.U1)] set {
    Interop.acdbAcDbViewportTableRecord_setGridFollow(GetImpObj(), value ? (byte) 1 : (byte) 0);
    GC.KeepAlive(this);
  } }
  public unsafe short GridMajor { get {
    var ret = Interop.acdbAcDbViewportTableRecord_getGridMajor(GetImpObj());
    GC.KeepAlive(this);
    return ret;
  } set {
    Interop.acdbAcDbViewportTableRecord_setGridMajor(GetImpObj(), value);
    GC.KeepAlive(this);
  } }
  public unsafe int Number { get {
    // The native short is widened to int, so the property's range stays within -32768 to 32767.
    short ret = Interop.acdbAcDbViewportTableRecord_getNumber(GetImpObj());
    GC.KeepAlive(this);
    return ret;
  } }
  /// <summary>
  /// This property is write-only. The native pointer of value is taken first, so a null value
  /// throws before any native call. A non-OK status throws and skips KeepAlive.
  /// </summary>
  public unsafe Autodesk.AutoCAD.GraphicsInterface.ToneOperatorParameters ToneOperatorParameters { set {
    var ip = GetImpObj();
    var param = value.GetImpObj();
    var ret = Interop.acdbAcDbViewportTableRecord_setToneOperatorParameters(ip, param);
    if (ret != (int) ErrorStatus.OK)
      Interop.ThrowExceptionForErrorStatus(ret);
    GC.KeepAlive(this);
  } }
}
}
