using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcDbRapidRTRenderSettings.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbRapidRTRenderSettings")]</code></example>
  [Wrapper("AcDbRapidRTRenderSettings")]
  public class RapidRTRenderSettings : RenderSettings
  {
    #region internal
    #region Constructor
    #region Internal CTORs
    #endregion
    #endregion  

    /// <summary>
    /// Hides the base GetImpObj by name and narrows the pointer type. The object must really be
    /// this native type.
    /// </summary>
    internal unsafe AcDbRapidRTRenderSettings * GetImpObj()
    {
      return (AcDbRapidRTRenderSettings *)base.GetImpObj();
    }
    #endregion

    #region outbound, overriden

    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal RapidRTRenderSettings(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor
    #endregion
    #region outbound, new

    /// <summary>
    /// Render target with respect to CPU (CpuFull, CpuAccelerated), 
    /// GPU (GpuFull, GpuAccelerated) or GPU_CPU_FULL (Both GPU and CPU cores are used in Production Mode).
    /// </summary>
    public unsafe RapidRTRenderTarget RenderTarget
    {
      get
      {
        // The native enum is converted by its numeric value, so the managed and native enums must
        // keep the same numbers.
        AcDbRapidRTRenderSettings.RenderTarget result = Module1.ykv(GetImpObj());
        GC.KeepAlive(this);
        return (RapidRTRenderTarget)result;
      }
      set
      {
        // Unlike the base-class flags, these setters check the native status. A nonzero status is
        // thrown as an exception.
        int hr = (int)Module1.ykw(GetImpObj(), (AcDbRapidRTRenderSettings.RenderTarget)value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or sets it the maximum sample per pixel where it should be stopped.
    /// In a way, this determines the sample quality.
    /// </summary>
    public unsafe int RenderLevel
    {
      get
      {
        int result = Module1.ykz(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // No range check happens here. Any limit on the level comes from the native status.
        int hr = (int)Module1.yla(GetImpObj(), value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or sets the maximum time in seconds RapidRT is allowed to render.
    /// </summary>
    public unsafe int RenderTime
    {
      get
      {
        int result = Module1.ykx(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // Per the property's description the value is in seconds. It is passed through unchanged.
        int hr = (int)Module1.yky(GetImpObj(), value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or sets whether to
    /// Turn off lights in the scene 
    /// or just off
    /// or front lighting 
    /// or backlighting.
    /// </summary>
    public unsafe RapidRTLightingMode LightingModel
    {
      get
      {
        // The lighting mode is converted by number in both directions, so the two enums must match
        // member for member.
        AcGiLightingMode result = Module1.ykt(GetImpObj());
        GC.KeepAlive(this);
        return (RapidRTLightingMode)result;
      }
      set
      {
        int hr = (int)Module1.yku(GetImpObj(), (AcGiLightingMode)value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or Sets the pixel filter type.
    /// </summary>
    public unsafe RapidRTFilterType FilterType
    {
      get
      {
        // The filter type is converted by number, just as the lighting mode is.
        AcGiFilterType result = Module1.ykr(GetImpObj());
        GC.KeepAlive(this);
        return (RapidRTFilterType)result;
      }
      set
      {
        int hr = (int)Module1.yks(GetImpObj(), (AcGiFilterType)value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or Sets the filter width.
    /// </summary>
    public unsafe float FilterWidth
    {
      get
      {
        float result = Module1.ykp(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The float is passed unchanged. A width the native side rejects comes back as a thrown
        // status.
        int hr = (int)Module1.ykq(GetImpObj(), value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Gets or Sets the filter height.
    /// </summary>
    public unsafe float FilterHeight
    {
      get
      {
        float result = Module1.ykn(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        int hr = (int)Module1.yko(GetImpObj(), value);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    #endregion
  }
}
