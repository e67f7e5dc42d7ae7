using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcDbRenderEnvironment.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbRenderEnvironment")]</code></example>
  [Wrapper("AcDbRenderEnvironment")]
  public class RenderEnvironment :
    DBObject
  {
    /// <summary>
    /// The base pointer is reinterpreted as a render environment. It is valid only for objects of
    /// that native type.
    /// </summary>
    internal unsafe AcDbRenderEnvironment * GetImpObj()
    {
      return (AcDbRenderEnvironment *)base.GetImpObj();
    }
    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal RenderEnvironment(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor

    /// <summary>
    /// If true, fog is enabled.
    /// </summary>
    public unsafe bool FogEnabled
    {
      // The setter is declared before the getter, which has no effect on behaviour.
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aegi(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // The native flag is normalised to 0 or 1, then turned back into a bool.
        if (!Module1.aegh(GetImpObj()))
        {
          result = 0;
        }
        else
        {
          result = 1;
        }
        GC.KeepAlive(this);
        return (byte)result != 0;
      }
    }
    /// <summary>
    /// If true, background can be included in the fog.
    /// </summary>
    public unsafe bool FogBackgroundEnabled
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aegg(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (!Module1.aegf(GetImpObj()))
        {
          result = 0;
        }
        else
        {
          result = 1;
        }
        GC.KeepAlive(this);
        return (byte)result != 0;
      }
    }
    /// <summary>
    /// Start and end parameters of the fog. The fog color goes to maximum at the far value and tapers off exponentially starting at the near distance.
    /// </summary>
    public unsafe DoubleRangeParameter FogDensity
    {
      // Write-only. Far is read before Near, but the native call always receives them as (near,
      // far).
      set
      {
        AcDbRenderEnvironment * c = GetImpObj();
        int hr;
        double near;
        double far = value.Far;
        near = value.Near;
        hr = (int)Module1.aegc(c, near, far);
        // A nonzero native status becomes a managed exception, so a range the native side refuses
        // raises an exception.
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Start and end values of the distance behind the near and far clipping planes.
    /// </summary>
    public unsafe DoubleRangeParameter Distances
    {
      // Write-only, with the same (near, far) argument order and the same status check as
      // FogDensity.
      set
      {
        AcDbRenderEnvironment * c = GetImpObj();
        int hr;
        double near;
        double far = value.Far;
        near = value.Near;
        hr = (int)Module1.aega(c, near, far);
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, enable background as an HDR environment image based on Image Based Lighting.
    /// </summary>
    public unsafe bool EnvironmentImageEnabled
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aefy(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (!Module1.aefx(GetImpObj()))
        {
          result = 0;
        }
        else
        {
          result = 1;
        }
        GC.KeepAlive(this);
        return (byte)result != 0;
      }
    }
    /// <summary>
    /// Parameter that contains a pair of double.
    /// </summary>
    public struct DoubleRangeParameter
    {
      /// <summary>
      /// The near distance.
      /// </summary>
      double nearDistance;
      /// <summary>
      /// The far distance.
      /// </summary>
      double farDistance;
      /// <summary>
      /// Initializes a new instance of the DoubleRangeParameter struct with the specified distances.
      /// </summary>
      /// <param name="n">Near distance.</param>
      /// <param name="f">Far distance.</param>
      public DoubleRangeParameter(double n, double f)
      {
        // No ordering or sign check is made here. For example, new DoubleRangeParameter(10, 100)
        // sends near 10 and far 100. A default instance carries 0 and 0.
        nearDistance = n;
        farDistance = f;
      }
      /// <summary>
      /// The near distance.
      /// </summary>
      [UnitType(UnitType.Distance)]
      public double Near
      {
        get
        {
          return nearDistance;
        }
      }
      /// <summary>
      /// The far distance.
      /// </summary>
      [UnitType(UnitType.Distance)]
      public double Far
      {
        get
        {
          return farDistance;
        }
      }
    }
  }
}
