/*
 * Exposes a native viewport object to .NET as an Entity subclass, with every property and method
 * forwarding to a matching Interop function through the pointer returned by GetImpObj. No values
 * are cached in the wrapper, so each read goes to the native object and reflects its current
 * state. Setters and actions check an integer status code and turn any nonzero value into a
 * managed exception. Boolean toggles often map true and false onto two separate native calls.
 * Every native call is followed by GC.KeepAlive(this), so the wrapper stays reachable while native
 * code is using the pointer.
 */
using System;
using System.ComponentModel;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  #region Viewport

  /// <summary>
  /// The AutoCAD Viewport object, representing a viewport of a model.
  /// </summary>

  [Wrapper(nameof(AcDbViewport))]
  [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Viewport>))]
  public unsafe class Viewport : Entity
  {
    #region Constructors

    /// <summary>
    /// Hides the base accessor and reinterprets the pointer held by the base as the native viewport
    /// type; every member below gets its target through this call.
    /// </summary>
    internal unsafe new AcDbViewport* GetImpObj()
    {
      // The cast does no run-time type check; it only changes how the address is typed for the
      // Interop calls that receive it.
      return (AcDbViewport*)base.GetImpObj();
    }
    
#pragma warning disable 1591
    /// <summary>
    /// Wraps a native object that already exists at unmanagedPointer; both arguments pass unchanged
    /// to the Entity constructor, and this class adds no setup of its own.
    /// </summary>
    protected internal Viewport(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
#pragma warning restore 1591

    #endregion

    #region Properties

    /// <summary>
    /// View height and width accessors.
    /// </summary>

    [UnitType(UnitType.Distance)]
    [Category("Geometry")]
    public double Height
    {
      get
      {
        // The value is read from the native object on every access, so two reads can differ if the
        // native side changed in between.
        double res = Interop.GetHeight(GetImpObj());
        // Placed after the native call so the wrapper counts as reachable until that call returns;
        // without it the collector could treat the wrapper as dead once GetImpObj has produced the
        // raw pointer.
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Zero means success; ThrowExceptionForErrorStatus turns any other status into a managed
        // exception, so a value the native object rejects reaches the caller as an exception.
        int retCode = Interop.SetHeight(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        // When the status check throws, this line is not reached; by then the native call has
        // already returned and the pointer is no longer in use.
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Same read-and-forward pattern as Height, applied to the native width.
    /// </summary>
    [UnitType(UnitType.Distance)]
    [Category("Geometry")]
    public double Width
    {
      get
      {
        double res = Interop.GetWidth(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetWidth(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Viewport ordinal # accessor.
    /// </summary>

    public int Number
    {
      [Category("Misc")]
      get
      {
        // Read-only here: there is no setter, so the ordinal cannot be changed through this
        // wrapper.
        int res = Interop.GetNumber(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
    }

    /// <summary>
    /// Viewport on/off accessor.
    /// </summary>

    public bool On
    {
      [Category("Misc")]
      get
      {
        // The conditional maps the native result onto a C# bool; every boolean getter below uses
        // the same pattern.
        bool res = Interop.GetOn(GetImpObj()) ? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Passes the flag itself to a single native setter, unlike the clip and perspective
        // toggles below, which call separate functions for true and false.
        int retCode = Interop.SetOn(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// View height accessor.
    /// </summary>
    [Category("Geometry")]
    [UnitType(UnitType.Distance)]
    public double ViewHeight
    {
      get
      {
        double res = Interop.GetViewHeight(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetViewHeight(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// View twist angle accessor.
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.AngleNotTransformed)]
    public double TwistAngle
    {
      get
      {
        double res = Interop.GetTwistAngle(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The angle is forwarded unchanged, with no unit conversion or normalisation in the
        // wrapper; for example, 7.0 is passed on as 7.0 and is not reduced modulo 2π.
        int retCode = Interop.SetTwistAngle(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Lens length accessor.
    /// </summary>
    [Category("3D Visualization")]
    [UnitType(UnitType.Distance)]
    public double LensLength
    {
      get
      {
        double res = Interop.GetLensLength(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Any range check on the lens length happens on the native side and shows up only through
        // the status code.
        int retCode = Interop.SetLensLength(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Front clip on accessor.
    /// </summary>
    public bool FrontClipOn {
      [Category("Misc")]
      get {
        bool res = Interop.GetFrontClipOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // True calls the enabling function and false calls a separate turn-off function; neither
        // receives the bool. Setting true when clipping is already on still makes the call.
        if (value)
          retCode = Interop.SetFrontClipOn(GetImpObj());
        else
          retCode = Interop.TurnOffFrontClip(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Back clip on accessor.
    /// </summary>
    public bool BackClipOn {
      [Category("Misc")]
      get {
        bool res = Interop.GetBackClipOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // Same two-function toggle as FrontClipOn, applied to the back clip plane.
        if (value)
          retCode = Interop.SetBackClipOn(GetImpObj());
        else
          retCode = Interop.TurnOffBackClip(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Front clip at eye accessor.
    /// </summary>
    public bool FrontClipAtEyeOn {
      [Category("Misc")]
      get {
        bool res = Interop.GetFrontClipAtEyeOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // Same two-function toggle shape, with its own turn-off call for the at-eye setting.
        if (value)
          retCode = Interop.SetFrontClipAtEyeOn(GetImpObj());
        else
          retCode = Interop.TurnOffFrontClipAtEye(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Front clip distance accessor.
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.Distance)]
    public double FrontClipDistance
    {
      get {
        double res = Interop.GetFrontClipDistance(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Touches only the distance; the wrapper does not change FrontClipOn alongside it.
        int retCode = Interop.SetFrontClipDistance(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Back clip distance accessor.
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.Distance)]
    public double BackClipDistance
    {
      get {
        double res = Interop.GetBackClipDistance(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Touches only the back distance; BackClipOn is set separately through its own toggle.
        int retCode = Interop.SetBackClipDistance(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Perspective accessor.
    /// </summary>
    [Category("3D Visualization")]
    public bool PerspectiveOn {
      get {
        bool res = Interop.GetPerspectiveOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // True and false reach different native functions, so switching perspective never passes a
        // flag value across the boundary.
        if (value)
          retCode = Interop.SetPerspectiveOn(GetImpObj());
        else
          retCode = Interop.TurnOffPerspective(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS follow mode accessor.
    /// </summary>
    public bool UcsFollowModeOn {
      [Category("Misc")]
      get {
        bool res = Interop.GetUcsFollowModeOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set {
        int retCode;
        // Same toggle shape: an enable call for true and a turn-off call for false.
        if (value)
          retCode = Interop.SetUcsFollowModeOn(GetImpObj());
        else
          retCode = Interop.TurnOffUcsFollowMode(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS icon visibility.
    /// </summary>
    public bool UcsIconVisible
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetUcsIconVisible(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // Here false maps to a separate call that makes the icon invisible, rather than to a
        // turn-off function.
        if (value)
          retCode = Interop.SetUcsIconVisible(GetImpObj());
        else
          retCode = Interop.SetUcsIconInvisible(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS icon at ucs origin accessor.
    /// </summary>
    public bool UcsIconAtOrigin
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetUcsIconAtOrigin(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode;
        // False calls a function that places the icon away from the origin; it is not simply the
        // true call with a flag.
        if (value)
          retCode = Interop.SetUcsIconAtOrigin(GetImpObj());
        else
          retCode = Interop.SetUcsIconNotAtOrigin(GetImpObj());
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Fast zoom setting.
    /// </summary>
    public bool FastZoomOn
    {
      [Category("Misc")]
      get
      {
        // UNSUPPORTED
        GetImpObj();
        GC.KeepAlive(this);
        return true;
      }
      set
      {
        // UNSUPPORTED
        if (value)
          GetImpObj();
        else
          GetImpObj();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Circle sides accessor.
    /// </summary>
    public int CircleSides
    {
      [Category("Misc")]
      get
      {
        // The native value is returned as an int with no range adjustment.
        int res = Interop.GetCircleSides(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // In the default unchecked context the int is narrowed to ushort, so values outside 0 to
        // 65535 wrap before the native side sees them: 70000 arrives as 4464 and -1 as 65535. Only
        // the native status code can reject the result.
        int retCode = Interop.SetCircleSides(GetImpObj(), (ushort)value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS snap on/off accessor.
    /// </summary>
    public bool SnapOn
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetSnapOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Unlike the clip toggles, snap takes the flag directly in a single call.
        int retCode = Interop.SetSnapOn(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS snap isometric accessor.
    /// </summary>
    public bool SnapIsometric
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetSnapIsometric(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetSnapIsometric(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS snap angle accessor.
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.AngleNotTransformed)]
    public double SnapAngle
    {
      get
      {
        double res = Interop.GetSnapAngle(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The angle is forwarded unchanged; the wrapper does not clamp or normalise it.
        int retCode = Interop.SetSnapAngle(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UCS snap isopair accessor.
    /// </summary>
    public int SnapIsoPair
    {
      [Category("Misc")]
      get
      {
        int res = Interop.GetSnapIsoPair(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Narrowed to ushort like CircleSides, so a negative pair such as -1 reaches the native
        // side as 65535.
        int retCode = Interop.SetSnapIsoPair(GetImpObj(), (ushort)value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid on/off accessor.
    /// </summary>
    public bool GridOn
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetGridOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The flag is passed directly, and the status is checked as in the other setters.
        int retCode = Interop.SetGridOn(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Hidden lines removed setting accessor.
    /// </summary>
    public bool HiddenLinesRemoved
    {
      [Category("3D Visualization")]
      get
      {
        bool res = Interop.GetHiddenLinesRemoved(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetHiddenLinesRemoved(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid bound to limits accessor.
    /// </summary>
    public bool GridBoundToLimits
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetGridBoundToLimits(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetGridBoundToLimits(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid adaptive setting.
    /// </summary>
    public bool GridAdaptive
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetGridAdaptive(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetGridAdaptive(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid subdivision restricted accessor.
    /// </summary>
    public bool GridSubdivisionRestricted
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetGridSubdivisionRestricted(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetGridSubdivisionRestricted(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid follow dynamic UCS setting.
    /// </summary>
    public bool GridFollow
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetGridFollow(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetGridFollow(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Grid Major accessor.
    /// </summary>
    public short GridMajor
    {
      [Category("Misc")]
      get
      {
        // The native value is cast to short; if the native side holds a value above 32767, the
        // cast yields a negative number (40000 reads as -25536).
        short res = (short)Interop.GetGridMajor(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The short is cast to ushort, so a negative setting such as -1 is sent as 65535 and later
        // reads back through the getter as -1.
        int retCode = Interop.SetGridMajor(GetImpObj(), (ushort)value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bring back invisible layers in
    /// this viewport.
    /// </summary>
    public void ThawAllLayersInViewport()
    {
      // A single native call; a nonzero status raises an exception and skips the KeepAlive below.
      int retCode = Interop.ThawAllLayersInViewport(GetImpObj());

      if (retCode != 0)
        Interop.ThrowExceptionForErrorStatus(retCode);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Force a redraw of the viewport
    /// </summary>
    public void UpdateDisplay()
    {
      // Forwards the redraw request, with the same status-to-exception handling as the setters.
      int retCode = Interop.UpdateDisplay(GetImpObj());

      if (retCode != 0)
        Interop.ThrowExceptionForErrorStatus(retCode);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Accessors for use default lighting state of viewport
    /// </summary>
    public bool DefaultLightingOn
    {
      [Category("3D Visualization")]
      get
      {
        bool res = Interop.GetDefaultLightingOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // No status code is read from this call, so this setter never throws on a status. The same
        // holds for DefaultLightingType, Brightness, Contrast, AmbientLightColor and
        // UcsPerViewport.
        Interop.SetDefaultLightingOn(GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for use default lighting type of viewport
    /// </summary>
    public DefaultLightingType DefaultLightingType
    {
      [Category("3D Visualization")]
      get
      {
        // The enum is converted by numeric value; a native value with no matching managed member
        // still converts and shows up as a plain number.
        var res = (DefaultLightingType)Interop.GetDefaultLightingType(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Reverse conversion by numeric value: a managed member reaches the native side as the
        // native enum member with the same underlying number.
        Interop.SetDefaultLightingType(GetImpObj(), (AcGiViewportTraits.DefaultLightingType)value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for brightness of viewport
    /// </summary>
    [Category("3D Visualization")]
    [UnitType(UnitType.Unitless)]
    public double Brightness
    {
      get
      {
        double res = Interop.GetBrightness(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The wrapper does no clamping, so any double is handed to the native object as given.
        Interop.SetBrightness(GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for contrast of viewport
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.Unitless)]
    public double Contrast
    {
      get
      {
        double res = Interop.GetContrast(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        Interop.SetContrast(GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for ambient light color of viewport
    /// </summary>         
    public Color AmbientLightColor
    {
      set
      {
        unsafe {
          // Set-only: there is no getter, so the ambient colour cannot be read back through this
          // property. The native pointer of the given Color is passed for the call.
          Interop.SetAmbientLightColor(GetImpObj(), value.GetImpObj());
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for Locked state
    /// </summary>
    public bool Locked
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetLocked(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The flag is passed directly, and a nonzero status becomes an exception.
        int retCode = Interop.SetLocked(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for Transparent property of viewport
    /// </summary>
    public bool Transparent
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.GetTransparent(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetTransparent(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for custom scale ratio of viewport
    /// </summary>
    [Category("Misc")]
    [UnitType(UnitType.Unitless)]
    public double CustomScale
    {
      get
      {
        double res = Interop.GetCustomScale(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The ratio is forwarded unchanged; a value the native object refuses surfaces only
        // through the status code.
        int retCode = Interop.SetCustomScale(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for standard scale ratio of viewport
    /// </summary>
    public StandardScaleType StandardScale
    {
      [Category("Misc")]
      get
      {
        // Converted between the managed and native enum types by numeric value, in both the getter
        // and the setter.
        var res = (StandardScaleType)Interop.GetStandardScale(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        int retCode = Interop.SetStandardScale(GetImpObj(), (AcDbViewport.StandardScaleType)value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for clipping state of viewport
    /// </summary>
    public bool NonRectClipOn
    {
      [Category("Misc")]
      get
      {
        bool res = Interop.IsNonRectClipOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // Only switches the flag; this setter supplies no clip boundary of its own.
        int retCode = Interop.SetNonRectClip(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for viewport elevation
    /// </summary>
    [Category("Geometry")]
    [UnitType(UnitType.Distance)]
    public double Elevation
    {
      get
      {
        double res = Interop.GetElevation(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The elevation is forwarded unchanged and is validated only by the native status.
        int retCode = Interop.SetElevation(GetImpObj(), value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Set UCS to an orthographic view.
    /// </summary>
    /// <param name="view"></param>
    public void SetUcs(OrthographicView view)
    {
      // The managed enum is cast to the native enum by numeric value and passed in one call.
      int retCode = Interop.SetUcs(GetImpObj(), (AcDb.OrthographicView)view);

      if (retCode != 0)
        Interop.ThrowExceptionForErrorStatus(retCode);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Set UCS to world.
    /// </summary>
    public void SetUcsToWorld()
    {
      // Takes no arguments; the native call alone decides the resulting UCS, and any failure is
      // raised as an exception.
      int retCode = Interop.SetUcsToWorld(GetImpObj());

      if (retCode != 0)
        Interop.ThrowExceptionForErrorStatus(retCode);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Set Viewing Direction
    /// </summary>
    /// <param name="view"></param>
    public void SetViewDirection(OrthographicView view)
    {
      // Takes the same enum as SetUcs but forwards to a different native function; calling one
      // does not call the other.
      int retCode = Interop.SetViewDirection(GetImpObj(), (AcDb.OrthographicView)view);

      if (retCode != 0)
        Interop.ThrowExceptionForErrorStatus(retCode);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Use UCS per viewport
    /// </summary>
    public bool UcsPerViewport
    {
      [Category("Misc")]
      get
      {
        // Reads the native per-viewport UCS flag through the GetUcsOn function.
        bool res = Interop.GetUcsOn(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // No status code is read, so a refusal on the native side does not surface here.
        Interop.SetUcsOn(GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Accessors for Shade Plot mode of viewport
    /// </summary>
    public ShadePlotType ShadePlot
    {
      [Category("Misc")]
      get
      {
        var res = (ShadePlotType)Interop.GetShadePlot(GetImpObj());
        GC.KeepAlive(this);
        return res;
      }
      set
      {
        // The managed enum reaches the native setter by numeric value, and the returned status is
        // checked.
        int retCode = Interop.SetShadePlot(GetImpObj(), (AcDbViewport.ShadePlotType)value);
        if (retCode != 0)
          Interop.ThrowExceptionForErrorStatus(retCode);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Plot Wireframe of viewport
    /// </summary>
    public bool PlotWireframe
    {
      [Category("Misc")]
      get
      {
        // Read-only: this wrapper offers no setter for the wireframe plot flag.
        bool res = Interop.GetPlotWireframe(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
    }

    /// <summary>
    /// Plot As Raster
    /// </summary>
    public bool PlotAsRaster
    {
      [Category ("Misc")]
      get
      {
        // Read-only, like PlotWireframe.
        bool res = Interop.GetPlotAsRaster(GetImpObj())? true : false;
        GC.KeepAlive(this);
        return res;
      }
    }

    /// <summary>
    /// Accessors for DML Parameters used for
    /// rendering this viewport.
    /// </summary>
    public GraphicsInterface.ToneOperatorParameters ToneOperatorParameters
    {
      [Category("3D Visualization")]
      set
      {
        unsafe {
          // Set-only: the parameters are handed to the native viewport by pointer and cannot be
          // read back through this property.
          AcGiToneOperatorParameters *ptr = value.GetImpObj();
          int retCode = Interop.SetToneOperatorParameters(GetImpObj(), ptr);
          if (retCode != 0)
            Interop.ThrowExceptionForErrorStatus(retCode);
        }
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets and sets viewport's annotation scale.
    /// </summary>
    public AnnotationScale AnnotationScale
    {
      [Category("Misc")]
      get
      {
        unsafe {
          // Each read wraps the returned pointer in a new AnnotationScale with true as its second
          // argument, so two reads give two distinct managed objects and reference equality
          // between them is false.
          IntPtr unmanagedObject = (IntPtr)Interop.GetAnnotationScale(GetImpObj());
          var res = new AnnotationScale(unmanagedObject, true);
          GC.KeepAlive(this);
          return res;
        }
      }
      set
      {
        unsafe {
          // Takes the native address from value.UnmanagedObject; a null value raises
          // NullReferenceException here, before any native call.
          AcDbAnnotationScale* annotationScalePointer = (AcDbAnnotationScale*)value.UnmanagedObject.ToPointer();
          int retCode = Interop.SetAnnotationScale(GetImpObj(), annotationScalePointer);
          if (retCode != 0)
            Interop.ThrowExceptionForErrorStatus(retCode);
          GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// Set-only: converts the bitmap into a block of global memory holding a BITMAPINFO, locks it
    /// to obtain a pointer, passes that pointer to the native viewport, then unlocks and frees the
    /// block.
    /// </summary>
    public System.Drawing.Bitmap Thumbnail
    {
      set
      {
        unsafe
        {
          // The returned handle is owned by this setter from here on and is released in the outer
          // finally.
          IntPtr bitmapInfoPointer = Marshaler.BitmapToBitmapInfo(value);
          void* hGlobal = bitmapInfoPointer.ToPointer();
          try
          {
            // GlobalLock turns the handle into an address that stays valid until GlobalUnlock, so
            // the native call has to complete inside this try.
            tagBITMAPINFO* bip = (tagBITMAPINFO*)Interop.GlobalLock(hGlobal);
            try
            {
              int retCode = Interop.SetThumbnail(GetImpObj(), bip);
              if (retCode != 0)
                Interop.ThrowExceptionForErrorStatus(retCode);              
            }
            finally
            {
              // The inner finally runs before the outer one, so the block is never freed while it
              // is still locked, and both run even when the status check throws.
              Interop.GlobalUnlock(bip);
            }
          }
          finally
          {
            // Frees the handle on every path, including when locking or the native call fails
            // after the conversion succeeded.
            Interop.GlobalFree(hGlobal);
          }
        }
        // Reached only when no exception propagates out of the two finally-protected blocks.
        GC.KeepAlive(this);
      }
    }
    #endregion
  }

  #endregion
}
