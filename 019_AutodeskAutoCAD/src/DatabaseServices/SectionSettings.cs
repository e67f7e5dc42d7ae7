/*
 * Exposes the display and output settings of a native section settings object, keyed by section
 * type and, for most values, by a geometry kind as well. Each member casts the managed enums to
 * the native ones by value, calls the native function through the raw pointer, and then calls
 * GC.KeepAlive so the wrapper cannot be finalized mid-call. Setters and resets turn a nonzero
 * native status into an exception, which skips the KeepAlive call. Getters return the native value
 * without any status check.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbSectionSettings")]
  public partial class SectionSettings : DBObject
  {
    
    /// <summary>
    /// Reinterprets the base object's native pointer as section settings; this is only meaningful
    /// because the wrapper is built around such an object.
    /// </summary>
    internal unsafe AcDbSectionSettings * GetImpObj()
    {
      return (AcDbSectionSettings *)base.GetImpObj();
    }

    /// <summary>
    /// Builds a wrapper around an existing native pointer; bAutoDelete is passed unchanged to the
    /// base constructor.
    /// </summary>
    internal static SectionSettings Create(IntPtr unmanagedPointer, bool bAutoDelete)
    {
      return new SectionSettings(unmanagedPointer, bAutoDelete);
    }

    protected internal SectionSettings(IntPtr unmanagedPointer, bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Resets the settings for one section type. A nonzero status from the native reset is raised
    /// as an exception.
    /// </summary>
    public unsafe void Reset(SectionType nSecType)
    {
      int unknown = (int) SectionSettings.NativeReset(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Calls the native reset without a section type; status handling matches the typed overload
    /// above.
    /// </summary>
    public unsafe void Reset()
    {
      int unknown = (int) SectionSettings.NativeReset(this.GetImpObj());
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Reads return the native current type cast to the managed enum. Writes throw when the native
    /// setter reports a nonzero status.
    /// </summary>
    public unsafe SectionType CurrentSectionType
    {
      get
      {
        AcDbSectionSettings.SectionType unknown = SectionSettings.NativeGetCurrentSectionType(this.GetImpObj());
        GC.KeepAlive((object) this);
        return (SectionType) unknown;
      }
      set
      {
        int unknown = (int) SectionSettings.NativeSetCurrentSectionType(this.GetImpObj(), (AcDbSectionSettings.SectionType) value);
        if (unknown != 0)
        {
          Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
        }
        GC.KeepAlive((object) this);
      }
    }

    /// <summary>
    /// Returns the generation options for one section type, cast from the native value to the
    /// managed enum.
    /// </summary>
    public unsafe SectionGeneration GenerationOptions(SectionType nSecType)
    {
      AcDbSectionSettings.Generation unknown = SectionSettings.NativeGetGenerationOptions(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType);
      GC.KeepAlive((object) this);
      return (SectionGeneration) unknown;
    }

    /// <summary>
    /// Both enums are passed by value, so any integer a caller cast into them reaches native code
    /// unchanged. Rejection is left to the native status check.
    /// </summary>
    public unsafe void SetGenerationOptions(SectionType nSecType, SectionGeneration nOptions)
    {
      int unknown = (int) SectionSettings.NativeSetGenerationOptions(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Generation) nOptions);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Works through an output parameter: the native call writes into the native array behind ids,
    /// so the caller must supply a live collection rather than expect a return value.
    /// </summary>
    public unsafe void GetSourceObjects(SectionType nSecType, ObjectIdCollection ids)
    {
      AcDbSectionSettings* pSettings = this.GetImpObj();
      AcDbObjectIdArray* pIds = ids.GetImpObj();
      int unknown = (int) SectionSettings.NativeGetSourceObjects(pSettings, (AcDbSectionSettings.SectionType) nSecType, pIds);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Hands the native array behind ids to the native setter for the given section type. A nonzero
    /// status becomes an exception.
    /// </summary>
    public unsafe void SetSourceObjects(SectionType nSecType, ObjectIdCollection ids)
    {
      AcDbSectionSettings* pSettings = this.GetImpObj();
      AcDbObjectIdArray* pIds = ids.GetImpObj();
      int unknown = (int) SectionSettings.NativeSetSourceObjects(pSettings, (AcDbSectionSettings.SectionType) nSecType, pIds);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Copies the native null-terminated character buffer into a new managed string owned by the
    /// caller.
    /// </summary>
    public unsafe string DestinationFile(SectionType nSecType)
    {
      string unknown = new string(SectionSettings.NativeGetDestinationFile(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType));
      GC.KeepAlive((object) this);
      return unknown;
    }

    /// <summary>
    /// The if/else maps the native boolean onto a managed true or false.
    /// </summary>
    public unsafe bool Visibility(SectionType nSecType, SectionGeometry nGeometry)
    {
      bool result;
      if (!SectionSettings.NativeGetVisibility(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry))
        result = false;
      else
        result = true;
      GC.KeepAlive((object) this);
      return result;
    }

    /// <summary>
    /// bVisible is marshalled as a one-byte value, matching the native bool in size.
    /// </summary>
    public unsafe void SetVisibility(SectionType nSecType, SectionGeometry nGeometry, [MarshalAs(UnmanagedType.U1)] bool bVisible)
    {
      int unknown = (int) SectionSettings.NativeSetVisibility(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, bVisible);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Passes the color's native object by pointer, together with the section type and geometry
    /// kind.
    /// </summary>
    public unsafe void SetColor(SectionType nSecType, SectionGeometry nGeometry, Colors.Color color)
    {
      AcDbSectionSettings* pSettings = this.GetImpObj();
      AcCmColor* pColor = color.GetImpObj();
      int unknown = (int) SectionSettings.NativeSetColor(pSettings, (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, pColor);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Layer name for one section type and geometry kind, copied into a managed string in the same
    /// way as DestinationFile.
    /// </summary>
    public unsafe string Layer(SectionType nSecType, SectionGeometry nGeometry)
    {
      string unknown = new string(SectionSettings.NativeGetLayer(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry));
      GC.KeepAlive((object) this);
      return unknown;
    }

    /// <summary>
    /// Linetype name for one section type and geometry kind, copied into a managed string.
    /// </summary>
    public unsafe string Linetype(SectionType nSecType, SectionGeometry nGeometry)
    {
      string unknown = new string(SectionSettings.NativeGetLinetype(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry));
      GC.KeepAlive((object) this);
      return unknown;
    }

    /// <summary>
    /// Returns the native scale as is; no range check happens on the managed side.
    /// </summary>
    public unsafe double LinetypeScale(SectionType nSecType, SectionGeometry nGeometry)
    {
      double fScale = SectionSettings.NativeGetLinetypeScale(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return fScale;
    }

    /// <summary>
    /// Any range rule for the scale belongs to native code; a nonzero status it returns is raised
    /// as an exception.
    /// </summary>
    public unsafe void SetLinetypeScale(SectionType nSecType, SectionGeometry nGeometry, double fScale)
    {
      int unknown = (int) SectionSettings.NativeSetLinetypeScale(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, fScale);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Plot style name for one section type and geometry kind, copied out of the native buffer.
    /// </summary>
    public unsafe string PlotStyleName(SectionType nSecType, SectionGeometry nGeometry)
    {
      string plotStyleName = new string(SectionSettings.NativeGetPlotStyleName(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry));
      GC.KeepAlive((object) this);
      return plotStyleName;
    }

    /// <summary>
    /// The line weight is converted between the managed and native enums by value in both
    /// directions.
    /// </summary>
    public unsafe LineWeight LineWeight(SectionType nSecType, SectionGeometry nGeometry)
    {
      AcDb.LineWeight unknown = SectionSettings.NativeGetLineWeight(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return (LineWeight) unknown;
    }

    public unsafe void SetLineWeight(SectionType nSecType, SectionGeometry nGeometry, LineWeight nLineWeight)
    {
      int unknown = (int) SectionSettings.NativeSetLineWeight(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, (AcDb.LineWeight) nLineWeight);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Returns the face transparency integer exactly as native code reports it.
    /// </summary>
    public unsafe int FaceTransparency(SectionType nSecType, SectionGeometry nGeometry)
    {
      int unknown = SectionSettings.NativeGetFaceTransparency(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return unknown;
    }

    /// <summary>
    /// The transparency integer goes to native code unchecked here; a nonzero status it returns
    /// becomes an exception.
    /// </summary>
    public unsafe void SetFaceTransparency(SectionType nSecType, SectionGeometry nGeometry, int nTransparency)
    {
      int unknown = (int) SectionSettings.NativeSetFaceTransparency(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, nTransparency);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Returns the edge transparency integer exactly as native code reports it, separate from the
    /// face value.
    /// </summary>
    public unsafe int EdgeTransparency(SectionType nSecType, SectionGeometry nGeometry)
    {
      int unknown = SectionSettings.NativeGetEdgeTransparency(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return unknown;
    }

    /// <summary>
    /// Edge transparency is stored apart from face transparency; range checks, if any, happen in
    /// native code.
    /// </summary>
    public unsafe void SetEdgeTransparency(SectionType nSecType, SectionGeometry nGeometry, int nTransparency)
    {
      int unknown = (int) SectionSettings.NativeSetEdgeTransparency(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, nTransparency);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Maps the native hatch visibility flag onto a managed boolean for the given type and geometry
    /// kind.
    /// </summary>
    public unsafe bool HatchVisibility(SectionType nSecType, SectionGeometry nGeometry)
    {
      bool result;
      if (!SectionSettings.NativeGetHatchVisibility(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry))
        result = false;
      else
        result = true;
      GC.KeepAlive((object) this);
      return result;
    }

    /// <summary>
    /// The flag is marshalled as one byte; a nonzero native status throws.
    /// </summary>
    public unsafe void SetHatchVisibility(SectionType nSecType, SectionGeometry nGeometry, [MarshalAs(UnmanagedType.U1)] bool bVisible)
    {
      int unknown = (int) SectionSettings.NativeSetHatchVisibility(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, bVisible);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Returns the native hatch angle as a double, unconverted.
    /// </summary>
    public unsafe double HatchAngle(SectionType nSecType, SectionGeometry nGeometry)
    {
      double fAngle = SectionSettings.NativeGetHatchAngle(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return fAngle;
    }

    /// <summary>
    /// The angle is passed to native code unchanged; failure is reported only through the status.
    /// </summary>
    public unsafe void SetHatchAngle(SectionType nSecType, SectionGeometry nGeometry, double fAngle)
    {
      int unknown = (int) SectionSettings.NativeSetHatchAngle(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, fAngle);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Returns the native hatch spacing as a double, unconverted.
    /// </summary>
    public unsafe double HatchSpacing(SectionType nSecType, SectionGeometry nGeometry)
    {
      double fSpacing = SectionSettings.NativeGetHatchSpacing(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return fSpacing;
    }

    /// <summary>
    /// The spacing goes to native code unchanged; a nonzero status throws.
    /// </summary>
    public unsafe void SetHatchSpacing(SectionType nSecType, SectionGeometry nGeometry, double fSpacing)
    {
      int unknown = (int) SectionSettings.NativeSetHatchSpacing(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, fSpacing);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Returns the native hatch scale, unconverted.
    /// </summary>
    public unsafe double HatchScale(SectionType nSecType, SectionGeometry nGeometry)
    {
      double fScale = SectionSettings.NativeGetHatchScale(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry);
      GC.KeepAlive((object) this);
      return fScale;
    }

    /// <summary>
    /// The scale goes to native code unchanged; a nonzero status throws.
    /// </summary>
    public unsafe void SetHatchScale(SectionType nSecType, SectionGeometry nGeometry, double fScale)
    {
      int unknown = (int) SectionSettings.NativeSetHatchScale(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, fScale);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Maps the native hidden-line flag onto a managed boolean.
    /// </summary>
    public unsafe bool HiddenLine(SectionType nSecType, SectionGeometry nGeometry)
    {
      bool result;
      if (!SectionSettings.NativeGetHiddenLine(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry))
        result = false;
      else
        result = true;
      GC.KeepAlive((object) this);
      return result;
    }

    /// <summary>
    /// The flag is marshalled as one byte; failure surfaces as an exception.
    /// </summary>
    public unsafe void SetHiddenLine(SectionType nSecType, SectionGeometry nGeometry, [MarshalAs(UnmanagedType.U1)] bool bHiddenLine)
    {
      int unknown = (int) SectionSettings.NativeSetHiddenLine(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, bHiddenLine);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Maps the native division-lines flag onto a managed boolean.
    /// </summary>
    public unsafe bool DivisionLines(SectionType nSecType, SectionGeometry nGeometry)
    {
      bool result;
      if (!SectionSettings.NativeGetDivisionLines(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry))
        result = false;
      else
        result = true;
      GC.KeepAlive((object) this);
      return result;
    }

    /// <summary>
    /// bShow is marshalled as one byte; a nonzero native status throws.
    /// </summary>
    public unsafe void SetDivisionLines(SectionType nSecType, SectionGeometry nGeometry, [MarshalAs(UnmanagedType.U1)] bool bShow)
    {
      int unknown = (int) SectionSettings.NativeSetDivisionLines(this.GetImpObj(), (AcDbSectionSettings.SectionType) nSecType, (AcDbSectionSettings.Geometry) nGeometry, bShow);
      if (unknown != 0)
      {
        Runtime.Interop.ThrowExceptionForErrorStatus(unknown);
      }
      GC.KeepAlive((object) this);
    }
  }
}
