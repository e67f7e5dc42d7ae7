/*
 * Maps a native text entity onto managed properties and methods, covering its rotation, size,
 * attachment, spacing, background and column settings. Each call uses the shared pattern: fetch
 * the table entry, build a thiscall delegate, pass the typed pointer from GetImpObj, throw on a
 * non-OK status where the native side returns one, and end with GC.KeepAlive(this). Instance
 * members fall into read-write pairs, read-only metrics, write-only column settings and a few
 * one-shot operations. A separate group of static properties returns format strings from native
 * functions that take no object. LineSpaceDistance is the only member that combines two native
 * calls: it derives a distance from LineSpacingFactor and TextHeight.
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
[Wrapper("AcDbMText")]
[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.MText, acdbmgd]], acdbmgd")]
public unsafe partial class MText : Entity
{

  /// <summary>
  /// This is the same pointer the Entity base holds, reinterpreted as AcDbMText so the delegates
  /// below can take it as their this argument.
  /// </summary>
  internal new unsafe AcDbMText * GetImpObj() 
  {
    return (AcDbMText *)base.GetImpObj();
  }

  /// <summary>
  /// Instance delegates take the native object first because of thiscall; the setters return an int
  /// status, while most getters return the value directly.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double RotationGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int RotationSetFunc(AcDbMText * obj, double value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double WidthGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int WidthSetFunc(AcDbMText * obj, double value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double AscentGetFunc(AcDbMText * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double DescentGetFunc(AcDbMText * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double TextHeightGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int TextHeightSetFunc(AcDbMText * obj, double value);

  /// <summary>
  /// The attachment and flow-direction delegates use the native enum types, and the properties cast
  /// to and from the managed enums by numeric value, so both sides must keep matching numbers.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate AcDbMText.AttachmentPoint AttachmentGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int AttachmentSetFunc(AcDbMText * obj, AcDbMText.AttachmentPoint value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int SetAttachmentMovingLocationFunc(AcDbMText * obj, AcDbMText.AttachmentPoint value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate AcDbMText.FlowDirection FlowDirectionGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int FlowDirectionSetFunc(AcDbMText * obj, AcDbMText.FlowDirection value);

  /// <summary>
  /// Unlike the other getters, this native function takes a second pointer argument; ActualHeight
  /// always passes zero for it.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double ActualHeightGetFunc(AcDbMText * obj, IntPtr TextObject);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double ActualWidthGetFunc(AcDbMText * obj);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int CorrectSpellingFunc(AcDbMText * obj);

  /// <summary>
  /// Returns void, because results are written into the collection whose native pointer is passed
  /// in, so there is no status to test.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate void GetBoundingPointsFunc(AcDbMText * obj, IntPtr points);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ConvertFieldToTextFunc(AcDbMText * obj);

  /// <summary>
  /// The static-string delegates take no object pointer at all, and each returns a pointer to a
  /// UTF-16 string.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr NonBreakSpaceGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr OverlineOnGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr OverlineOffGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr UnderlineOnGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr UnderlineOffGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr StrikethroughOnGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr StrikethroughOffGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr ColorChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr FontChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr HeightChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr WidthChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr ObliqueChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr TrackChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr LineBreakGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr ParagraphBreakGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr StackStartGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr AlignChangeGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr BlockBeginGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate IntPtr BlockEndGetFunc();

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate AcDb.LineSpacingStyle LineSpacingStyleGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int LineSpacingStyleSetFunc(AcDbMText * obj, AcDb.LineSpacingStyle value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double LineSpacingFactorGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int LineSpacingFactorSetFunc(AcDbMText * obj, double value);

  /// <summary>
  /// Boolean getters marshal their return as a single byte, while the matching setters take a plain
  /// byte, so the managed setters convert true to 1 and false to 0 themselves.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool BackgroundFillGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int BackgroundFillSetFunc(AcDbMText * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int BackgroundFillColorGetFunc(AcDbMText * obj, AcCmColor * color);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int BackgroundFillColorSetFunc(AcDbMText * obj, AcCmColor * color);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int BackgroundScaleFactorSetFunc(AcDbMText * obj, double scale);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool UseBackgroundColorGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int UseBackgroundColorSetFunc(AcDbMText * obj, byte on);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  [return: MarshalAs(UnmanagedType.U1)]
  delegate bool ShowBordersGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ShowBordersSetFunc(AcDbMText * obj, byte on);

  /// <summary>
  /// Here the attribute marshals the bool parameter as one byte, so SetDynamicColumns passes its
  /// flag straight through with no manual conversion.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int SetDynamicColumnsFunc(AcDbMText * obj, double width, double gutter, 
    [MarshalAs(UnmanagedType.U1)] bool auto_height);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int SetStaticColumnsFunc(AcDbMText * obj, double width, double gutter, int count);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnTypeSetFunc(AcDbMText * obj, AcDbMText.ColumnType value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnCountSetFunc(AcDbMText * obj, int columns);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnAutoHeightSetFunc(AcDbMText * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnWidthSetFunc(AcDbMText * obj, double value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnGutterWidthSetFunc(AcDbMText * obj, double value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int ColumnFlowReversedSetFunc(AcDbMText * obj, byte value);

  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int SetColumnHeightFunc(AcDbMText * obj, int index, double height);

  /// <summary>
  /// Passes the native pointer and autoDelete to the Entity constructor without change.
  /// </summary>
  protected internal MText(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}

  [UnitType(UnitType.Angle)]
  public double Rotation
  {
    [Category("Text")]
    get
    {
      // Every access builds a new delegate from the table entry, so that cost is paid again on
      // each read or write.
      RotationGetFunc func = (RotationGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Rotation, typeof(RotationGetFunc));
      double ret_val = func(GetImpObj());
      // The native call received only the raw pointer, so KeepAlive holds this wrapper reachable
      // until that call has returned.
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      RotationSetFunc func = (RotationSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_Rotation, typeof(RotationSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      // A non-OK status from the native setter becomes a managed exception, and the lines after
      // it, KeepAlive included, are skipped.
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Distance)]
  public double Width
  {
    [Category("Text")]
    get
    {
      // Width is read straight from the native object as a double, with no status check; the
      // setter below checks its status.
      WidthGetFunc func = (WidthGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Width, typeof(WidthGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      WidthSetFunc func = (WidthSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_Width, typeof(WidthSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Distance)]
  public double Ascent
  {
    [Category("Text")]
    get
    {
      AscentGetFunc func = (AscentGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Ascent, typeof(AscentGetFunc));
      // Read-only: Ascent has only a getter delegate, and its double result is returned without
      // any status check; Descent below works the same way.
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [UnitType(UnitType.Distance)]
  public double Descent
  {
    [Category("Text")]
    get
    {
      DescentGetFunc func = (DescentGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Descent, typeof(DescentGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [UnitType(UnitType.Distance)]
  public double TextHeight
  {
    [Category("Text")]
    get
    {
      // TextHeight is also read inside LineSpaceDistance, so changing how it is obtained changes
      // that derived value as well.
      TextHeightGetFunc func = (TextHeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_TextHeight, typeof(TextHeightGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      TextHeightSetFunc func = (TextHeightSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_TextHeight, typeof(TextHeightSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public AttachmentPoint Attachment
  {
    [Category("Text")]
    get
    {
      AttachmentGetFunc func = (AttachmentGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Attachment, typeof(AttachmentGetFunc));
      // Cast by number from the native AttachmentPoint to the managed enum; the setter makes the
      // reverse cast.
      AttachmentPoint ret_val = (AttachmentPoint)func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      AttachmentSetFunc func = (AttachmentSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_Attachment, typeof(AttachmentSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (AcDbMText.AttachmentPoint)value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public void SetAttachmentMovingLocation(AttachmentPoint value)
  {
    SetAttachmentMovingLocationFunc func = (SetAttachmentMovingLocationFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_SetAttachmentMovingLocation, typeof(SetAttachmentMovingLocationFunc));
    int ret_val;
    {
      // Takes the same attachment values as the Attachment setter but goes through its own native
      // entry; a non-OK status throws.
      ret_val = func(GetImpObj(), (AcDbMText.AttachmentPoint)value);
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public FlowDirection FlowDirection
  {
    [Category("Text")]
    get
    {
      FlowDirectionGetFunc func = (FlowDirectionGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_FlowDirection, typeof(FlowDirectionGetFunc));
      // Cast by numeric value from the native FlowDirection; the setter below casts back the same
      // way before calling the native setter.
      FlowDirection ret_val = (FlowDirection)func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      FlowDirectionSetFunc func = (FlowDirectionSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_FlowDirection, typeof(FlowDirectionSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (AcDbMText.FlowDirection)value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Distance)]
  public double ActualHeight
  {
    [Category("Geometry")]
    get
    {
      ActualHeightGetFunc func = (ActualHeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ActualHeight, typeof(ActualHeightGetFunc));
      // IntPtr.Zero fills the native function's second argument, so no separate text object is
      // handed over.
      double ret_val = func(GetImpObj(), IntPtr.Zero);
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  [UnitType(UnitType.Distance)]
  public double ActualWidth
  {
    [Category("Geometry")]
    get
    {
      ActualWidthGetFunc func = (ActualWidthGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ActualWidth, typeof(ActualWidthGetFunc));
      // Read-only, like ActualHeight, but this native getter takes only the object pointer.
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }
  }

  /// <summary>
  /// Returns the native status as a plain int without throwing, so callers have to compare it with
  /// ErrorStatus.OK themselves.
  /// </summary>
  public int CorrectSpelling()
  {
    CorrectSpellingFunc func = (CorrectSpellingFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_CorrectSpelling, typeof(CorrectSpellingFunc));
    int ret_val = func(GetImpObj());
    GC.KeepAlive(this);
    return ret_val;
  }

  public Point3dCollection GetBoundingPoints()
  {
    GetBoundingPointsFunc func = (GetBoundingPointsFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_GetBoundingPoints, typeof(GetBoundingPointsFunc));
    // An empty collection is created first; the native call fills it through its underlying
    // pointer, and that same managed object is then returned.
    Point3dCollection ret_val = new Point3dCollection();
    {
      func(GetImpObj(), (IntPtr)ret_val.GetImpObj());
    }
    GC.KeepAlive(this);
    return ret_val;
  }

  public void ExplodeFragments(MTextFragmentCallback enumerator)
  {
    // Forwards to the three-argument overload, with null for both the user data and the last
    // argument.
    ExplodeFragments(enumerator, null, null);
  }
  public void ExplodeFragments(MTextFragmentCallback enumerator, Object userData)
  {
    // Keeps the caller's userData; only the last argument of the three-argument overload is null.
    ExplodeFragments(enumerator, userData, null);
  }

  public void ConvertFieldToText()
  {
    ConvertFieldToTextFunc func = (ConvertFieldToTextFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_ConvertFieldToText, typeof(ConvertFieldToTextFunc));
    int ret_val;
    {
      // The status is checked, so a failed conversion surfaces as an exception rather than as a
      // return value.
      ret_val = func(GetImpObj());
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public static string NonBreakSpace
  {
    [Category("Text")]
    get
    {
      // Static: no instance pointer is passed and no KeepAlive is needed, since no managed object
      // has to stay alive during the call.
      NonBreakSpaceGetFunc func = (NonBreakSpaceGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_NonBreakSpace, typeof(NonBreakSpaceGetFunc));
      // PtrToStringUni copies the native UTF-16 text up to its terminating null into a new managed
      // string on every read; a zero pointer would yield null.
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string OverlineOn
  {
    [Category("Text")]
    get
    {
      OverlineOnGetFunc func = (OverlineOnGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_OverlineOn, typeof(OverlineOnGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string OverlineOff
  {
    [Category("Text")]
    get
    {
      OverlineOffGetFunc func = (OverlineOffGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_OverlineOff, typeof(OverlineOffGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string UnderlineOn
  {
    [Category("Text")]
    get
    {
      UnderlineOnGetFunc func = (UnderlineOnGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_UnderlineOn, typeof(UnderlineOnGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string UnderlineOff
  {
    [Category("Text")]
    get
    {
      UnderlineOffGetFunc func = (UnderlineOffGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_UnderlineOff, typeof(UnderlineOffGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string StrikethroughOn
  {
    [Category("Text")]
    get
    {
      StrikethroughOnGetFunc func = (StrikethroughOnGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_StrikethroughOn, typeof(StrikethroughOnGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string StrikethroughOff
  {
    [Category("Text")]
    get
    {
      StrikethroughOffGetFunc func = (StrikethroughOffGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_StrikethroughOff, typeof(StrikethroughOffGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  /// <summary>
  /// ColorChange, BlockBegin and BlockEnd follow the same pattern as the other static strings; only
  /// their Category attribute differs.
  /// </summary>
  public static string ColorChange
  {
    [Category("Misc")]
    get
    {
      ColorChangeGetFunc func = (ColorChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ColorChange, typeof(ColorChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string FontChange
  {
    [Category("Text")]
    get
    {
      FontChangeGetFunc func = (FontChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_FontChange, typeof(FontChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string HeightChange
  {
    [Category("Text")]
    get
    {
      HeightChangeGetFunc func = (HeightChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_HeightChange, typeof(HeightChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string WidthChange
  {
    [Category("Text")]
    get
    {
      WidthChangeGetFunc func = (WidthChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_WidthChange, typeof(WidthChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string ObliqueChange
  {
    [Category("Text")]
    get
    {
      ObliqueChangeGetFunc func = (ObliqueChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ObliqueChange, typeof(ObliqueChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string TrackChange
  {
    [Category("Text")]
    get
    {
      TrackChangeGetFunc func = (TrackChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_TrackChange, typeof(TrackChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string LineBreak
  {
    [Category("Text")]
    get
    {
      LineBreakGetFunc func = (LineBreakGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_LineBreak, typeof(LineBreakGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string ParagraphBreak
  {
    [Category("Text")]
    get
    {
      ParagraphBreakGetFunc func = (ParagraphBreakGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ParagraphBreak, typeof(ParagraphBreakGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string StackStart
  {
    [Category("Text")]
    get
    {
      StackStartGetFunc func = (StackStartGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_StackStart, typeof(StackStartGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string AlignChange
  {
    [Category("Text")]
    get
    {
      AlignChangeGetFunc func = (AlignChangeGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_AlignChange, typeof(AlignChangeGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string BlockBegin
  {
    [Category("Misc")]
    get
    {
      BlockBeginGetFunc func = (BlockBeginGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_BlockBegin, typeof(BlockBeginGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public static string BlockEnd
  {
    [Category("Misc")]
    get
    {
      BlockEndGetFunc func = (BlockEndGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_BlockEnd, typeof(BlockEndGetFunc));
      return Marshal.PtrToStringUni(func());
    }
  }

  public LineSpacingStyle LineSpacingStyle
  {
    [Category("Text")]
    get
    {
      LineSpacingStyleGetFunc func = (LineSpacingStyleGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_LineSpacingStyle, typeof(LineSpacingStyleGetFunc));
      // This native enum lives under AcDb rather than AcDbMText, and it is cast by numeric value
      // in both directions.
      LineSpacingStyle ret_val = (LineSpacingStyle)func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      LineSpacingStyleSetFunc func = (LineSpacingStyleSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_LineSpacingStyle, typeof(LineSpacingStyleSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (AcDb.LineSpacingStyle)value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Unitless)]
  public double LineSpacingFactor
  {
    [Category("Text")]
    get
    {
      LineSpacingFactorGetFunc func = (LineSpacingFactorGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_LineSpacingFactor, typeof(LineSpacingFactorGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      LineSpacingFactorSetFunc func = (LineSpacingFactorSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_LineSpacingFactor, typeof(LineSpacingFactorSetFunc));
      int ret_val;
      {
        // No range check is made here; whatever the native setter rejects comes back as a non-OK
        // status and is thrown below.
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool BackgroundFill
  {
    [Category("Text")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      BackgroundFillGetFunc func = (BackgroundFillGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_BackgroundFill, typeof(BackgroundFillGetFunc));
      // The U1 return marshaling on the delegate turns the byte from the native getter into a
      // bool.
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      BackgroundFillSetFunc func = (BackgroundFillSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_BackgroundFill, typeof(BackgroundFillSetFunc));
      int ret_val;
      {
        // true is sent as 1 and false as 0, matching the byte parameter of the native setter.
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public Color BackgroundFillColor
  {
    [Category("Misc")]
    get
    {
      BackgroundFillColorGetFunc func = (BackgroundFillColorGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_BackgroundFillColor, typeof(BackgroundFillColorGetFunc));
      // A new Color is created, and its native object is passed for the native getter to write
      // into; that same Color is then returned unless a non-OK status throws first.
      Color clr = new Color();
      int ret_val;
      {
        ret_val = func(GetImpObj(), clr.GetImpObj());
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
      return clr;
    }

    set
    {
      BackgroundFillColorSetFunc func = (BackgroundFillColorSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_BackgroundFillColor, typeof(BackgroundFillColorSetFunc));
      int ret_val;
      {
        // A null value throws NullReferenceException at value.GetImpObj() before the native call.
        ret_val = func(GetImpObj(), value.GetImpObj());
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Unitless)]
  public double BackgroundScaleFactor
  {
    // Write-only: there is no getter delegate, so this value can be set but not read back through
    // this class.
    set
    {
      BackgroundScaleFactorSetFunc func = (BackgroundScaleFactorSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_BackgroundScaleFactor, typeof(BackgroundScaleFactorSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool UseBackgroundColor
  {
    [Category("Text")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      UseBackgroundColorGetFunc func = (UseBackgroundColorGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_UseBackgroundColor, typeof(UseBackgroundColorGetFunc));
      // UseBackgroundColor and ShowBorders below each pair a byte-returning getter with a
      // byte-taking setter that reports a status.
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      UseBackgroundColorSetFunc func = (UseBackgroundColorSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_UseBackgroundColor, typeof(UseBackgroundColorSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool ShowBorders
  {
    [Category("Text")]
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      ShowBordersGetFunc func = (ShowBordersGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_ShowBorders, typeof(ShowBordersGetFunc));
      bool ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      ShowBordersSetFunc func = (ShowBordersSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ShowBorders, typeof(ShowBordersSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  [UnitType(UnitType.Distance)]
  public double LineSpaceDistance
  {
    [Category("Text")]
    get
    {
      // The distance is LineSpacingFactor times TextHeight times 5/3; a factor of 1.0 and a text
      // height of 2.5 give 2.5 * 5 / 3, about 4.1667.
      LineSpacingFactorGetFunc tmp0 = (LineSpacingFactorGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_LineSpacingFactor, typeof(LineSpacingFactorGetFunc));
      double result = tmp0(GetImpObj());
      TextHeightGetFunc tmp1 = (TextHeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_TextHeight, typeof(TextHeightGetFunc));
      result *= tmp1(GetImpObj());
      // Neither native getter returns a status, so this getter has no exception check.
      GC.KeepAlive(this);
      return result * 5.0 / 3.0;
    }

    set
    {
      // temp stays 0 when TextHeight is 0, so the factor is then set to 0 instead of dividing by
      // zero.
      double temp = 0;

      TextHeightGetFunc tmp0 = (TextHeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_TextHeight, typeof(TextHeightGetFunc));
      temp = tmp0(GetImpObj());
      if (temp != 0)
         temp = value / temp * 3.0 / 5.0;
      LineSpacingFactorSetFunc tmp1 = (LineSpacingFactorSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_LineSpacingFactor, typeof(LineSpacingFactorSetFunc));
      // Only the factor is stored, so a later change to TextHeight changes LineSpaceDistance too.
      int ret_val = tmp1(GetImpObj(), temp);
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public void SetDynamicColumns(double width, double gutter, [MarshalAs(UnmanagedType.U1)] bool auto_height)
  {
    SetDynamicColumnsFunc func = (SetDynamicColumnsFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_SetDynamicColumns, typeof(SetDynamicColumnsFunc));
    int ret_val;
    {
      // Width, gutter and the auto-height flag go over in one native call; a non-OK status throws.
      ret_val = func(GetImpObj(), width, gutter, auto_height);
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public void SetStaticColumns(double width, double gutter, int count)
  {
    SetStaticColumnsFunc func = (SetStaticColumnsFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_SetStaticColumns, typeof(SetStaticColumnsFunc));
    int ret_val;
    {
      // No check is made on width, gutter or count here; a non-OK status from the native call is
      // thrown.
      ret_val = func(GetImpObj(), width, gutter, count);
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  public ColumnType ColumnType
  {
    // The column properties from here on are write-only, and each wraps one native setter that
    // throws on a non-OK status.
    set
    {
      ColumnTypeSetFunc func = (ColumnTypeSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnType, typeof(ColumnTypeSetFunc));
      int ret_val;
      {
        // Cast by numeric value to the native ColumnType.
        ret_val = func(GetImpObj(), (AcDbMText.ColumnType)value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public int ColumnCount
  {
    set
    {
      ColumnCountSetFunc func = (ColumnCountSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnCount, typeof(ColumnCountSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool ColumnAutoHeight
  {
    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      ColumnAutoHeightSetFunc func = (ColumnAutoHeightSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnAutoHeight, typeof(ColumnAutoHeightSetFunc));
      int ret_val;
      {
        // true is sent as 1 and false as 0; ColumnFlowReversed below converts its flag the same
        // way.
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public double ColumnWidth
  {
    set
    {
      ColumnWidthSetFunc func = (ColumnWidthSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnWidth, typeof(ColumnWidthSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public double ColumnGutterWidth
  {
    set
    {
      ColumnGutterWidthSetFunc func = (ColumnGutterWidthSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnGutterWidth, typeof(ColumnGutterWidthSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public bool ColumnFlowReversed
  {
    [param: MarshalAs(UnmanagedType.U1)]
    set
    {
      ColumnFlowReversedSetFunc func = (ColumnFlowReversedSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_ColumnFlowReversed, typeof(ColumnFlowReversedSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), (byte)(value ? 1 : 0));
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }

  public void SetColumnHeight(int index, double height)
  {
    SetColumnHeightFunc func = (SetColumnHeightFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_SetColumnHeight, typeof(SetColumnHeightFunc));
    int ret_val;
    {
      // No range check is made on index or height here; any non-OK status from the native call is
      // thrown.
      ret_val = func(GetImpObj(), index, height);
    }
    if (ret_val != (int)ErrorStatus.OK) 
      Interop.ThrowExceptionForErrorStatus(ret_val);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// These delegates follow the same thiscall pattern; Height has its own native entries, separate
  /// from those behind TextHeight.
  /// </summary>
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate double HeightGetFunc(AcDbMText * obj);
  [UnmanagedFunctionPointerAttribute(CallingConvention.ThisCall)]
  [SuppressUnmanagedCodeSecurityAttribute]
  delegate int HeightSetFunc(AcDbMText * obj, double height);

  public double Height
  {
    get
    {
      HeightGetFunc func = (HeightGetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_get_Height, typeof(HeightGetFunc));
      double ret_val = func(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    set
    {
      HeightSetFunc func = (HeightSetFunc)Marshal.GetDelegateForFunctionPointer(NativeFunctionTable.AcDbMText_set_Height, typeof(HeightSetFunc));
      int ret_val;
      {
        ret_val = func(GetImpObj(), value);
      }
      if (ret_val != (int)ErrorStatus.OK) 
        Interop.ThrowExceptionForErrorStatus(ret_val);
      GC.KeepAlive(this);
    }
  }
}
}
