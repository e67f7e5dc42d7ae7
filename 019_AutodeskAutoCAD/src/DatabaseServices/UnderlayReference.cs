/*
 * Exposes a native underlay reference entity: its rotation, clip boundary and flags, display
 * adjustments, size and a layer view. Each instance member reaches the native entity through
 * GetImpObj and then keeps the wrapper alive. Setters whose native call returns a status throw on
 * a nonzero value. The IsClipped, IsOn, Contrast and Fade setters have no status to check. The
 * static limits and defaults for contrast and fade are read straight from native code with no
 * instance involved.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using ComponentModel = System.ComponentModel;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbUnderlayReference")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.UnderlayReference, acdbmgd]], acdbmgd")]
  public abstract partial class UnderlayReference : Entity
  {
    
    internal unsafe AcDbUnderlayReference * GetImpObj()
    {
      return (AcDbUnderlayReference *)base.GetImpObj();
    }

    protected internal UnderlayReference(IntPtr unmanagedObjPtr, bool autoDelete) : 
      base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// The attribute marks the value as an angle for property display. The setter throws when the
    /// native call returns a nonzero status.
    /// </summary>
    [UnitType(UnitType.Angle)]
    [ComponentModel.Category("Geometry")]
    public unsafe double Rotation
    {
      get
      {
        double rot = UnderlayReference.NativeGetRotation(this.GetImpObj());
        GC.KeepAlive((object) this);
        return rot;
      }
      set
      {
        int unknown = (int) UnderlayReference.NativeSetRotation(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Returns a managed array converted by the marshaler from the native 2D point array that
    /// describes the clip.
    /// </summary>
    public unsafe Point2d[] GetClipBoundary()
    {
      Point2d[] unknown = Marshaler.AcGePoint2dArrayToPoint2dArray(UnderlayReference.NativeGetClipBoundary(this.GetImpObj()));
      GC.KeepAlive((object) this);
      return unknown;
    }

    public unsafe bool IsClipped
    {
      [ComponentModel.Category("Misc")] get
      {
        bool unknown = UnderlayReference.NativeGetIsClipped(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        UnderlayReference.NativeSetIsClipped(this.GetImpObj(), value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool IsOn
    {
      [ComponentModel.Category("Misc")] get
      {
        bool unknown = UnderlayReference.NativeGetIsOn(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        UnderlayReference.NativeSetIsOn(this.GetImpObj(), value);
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Contrast is held natively as a byte; the getter widens it to int.
    /// </summary>
    public unsafe int Contrast
    {
      [ComponentModel.Category("Underlay Adjust")] get
      {
        byte unknown = UnderlayReference.NativeGetContrast(this.GetImpObj());
        GC.KeepAlive((object) this);
        return (int) unknown;
      }
      // The cast keeps only the low eight bits under default unchecked arithmetic, so 300 becomes
      // 44 and -1 becomes 255. ContrastLowerLimit and ContrastUpperLimit give the native range to
      // check against first.
      set
      {
        UnderlayReference.NativeSetContrast(this.GetImpObj(), (byte) value);
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Fade is held natively as a byte; the getter widens it to int.
    /// </summary>
    public unsafe int Fade
    {
      [ComponentModel.Category("Underlay Adjust")] get
      {
        byte unknown = UnderlayReference.NativeGetFade(this.GetImpObj());
        GC.KeepAlive((object) this);
        return (int) unknown;
      }
      // The same byte cast as Contrast applies, so 256 becomes 0. Compare against FadeLowerLimit
      // and FadeUpperLimit before writing.
      set
      {
        UnderlayReference.NativeSetFade(this.GetImpObj(), (byte) value);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe bool Monochrome
    {
      [ComponentModel.Category("Underlay Adjust")] get
      {
        bool unknown = UnderlayReference.NativeGetMonochrome(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
      // Unlike IsOn and IsClipped, this native setter returns a status, and a nonzero value
      // throws.
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        int unknown = (int) UnderlayReference.NativeSetMonochrome(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Builds a new collection on every read. Each one holds this reference and reads the layers
    /// live.
    /// </summary>
    public UnderlayLayerCollection UnderlayLayerCollection
    {
      get
      {
        return new UnderlayLayerCollection(this);
      }
    }

    /// <summary>
    /// Static and instance-free, so no KeepAlive is needed; the value comes from native code on
    /// each read.
    /// </summary>
    public static int ContrastLowerLimit
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetContrastLowerLimit();
      }
    }

    public static int ContrastUpperLimit
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetContrastUpperLimit();
      }
    }

    public static int DefaultContrast
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetDefaultContrast();
      }
    }

    public static int FadeLowerLimit
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetFadeLowerLimit();
      }
    }

    public static int FadeUpperLimit
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetFadeUpperLimit();
      }
    }

    public static int DefaultFade
    {
      [ComponentModel.Category("Misc")] get
      {
        return UnderlayReference.NativeGetDefaultFade();
      }
    }

    /// <summary>
    /// The if/else maps the native flag onto a managed boolean; the setter throws on a nonzero
    /// status.
    /// </summary>
    public unsafe bool AdjustColorForBackground
    {
      [ComponentModel.Category("Underlay Adjust")] get
      {
        bool result;
        if (!UnderlayReference.NativeGetAdjustColorForBackground(this.GetImpObj()))
          result = false;
        else
          result = true;
        GC.KeepAlive((object) this);
        return result;
      }
      [ComponentModel.Category("Underlay Adjust")]
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        int unknown = (int) UnderlayReference.NativeSetAdjustColorForBackground(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Only a setter is defined. The value is tagged as a distance for property display, and a
    /// nonzero native status throws.
    /// </summary>
    [ComponentModel.Category("Geometry")]
    [UnitType(UnitType.Distance)]
    public unsafe double Height
    {
      set
      {
        int unknown = (int) UnderlayReference.NativeSetHeight(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Only a setter is defined, tagged as a distance. Native failure is raised as an exception.
    /// </summary>
    [UnitType(UnitType.Distance)]
    [ComponentModel.Category("Geometry")]
    public unsafe double Width
    {
      set
      {
        int unknown = (int) UnderlayReference.NativeSetWidth(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// The getter returns the native flag directly. The setter, unlike the IsClipped setter, checks
    /// a native status and throws on a nonzero value.
    /// </summary>
    public unsafe bool IsClipInverted
    {
      [ComponentModel.Category("Misc")] get
      {
        bool unknown = UnderlayReference.NativeGetIsClipInverted(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        int unknown = (int) UnderlayReference.NativeSetIsClipInverted(this.GetImpObj(), value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }
  }
}
