using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcDbRenderSettings.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbRenderSettings")]</code></example>
  [Wrapper("AcDbRenderSettings")]
  public class RenderSettings :
    DBObject
  {
    /// <summary>
    /// The base pointer is reinterpreted as this native type. It is only valid while the wrapped
    /// object really is a render settings object.
    /// </summary>
    internal unsafe AcDbRenderSettings * GetImpObj()
    {
      return (AcDbRenderSettings *)base.GetImpObj();
    }
    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal RenderSettings(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor

    /// <summary>
    /// Index of the render engine to use from the list of AcRender::Display engines that are loaded.
    /// </summary>
    public unsafe int DisplayIndex
    {
      get
      {
        // Passed straight through with no range check on this side.
        int result = Module1.aehb(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // Any result of the native call is discarded, so this setter never throws on a native
        // status.
        Module1.aehc(GetImpObj(), (int)value);
        // Keeps the wrapper reachable until the native call has returned.
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// When rendering the background of a screen render, also show the regions and sample statistics.
    /// </summary>
    public unsafe bool DiagnosticBackgroundEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.aegz(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aeha(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, use materials during rendering.
    /// </summary>
    public unsafe bool MaterialsEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // Normalises the native flag to 0 or 1 before converting. The value returned is the same
        // as the flag's truth value.
        if (!Module1.aehn(GetImpObj()))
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
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aeho(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, enable UV Filtering, requires a UVs channel on the geometry.
    /// </summary>
    public unsafe bool TextureSampling
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.aehl(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aehm(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, render all backfaces.
    /// </summary>
    public unsafe bool BackFacesEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (!Module1.aehj(GetImpObj()))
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
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aehk(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, calculate shadows during rendering.
    /// </summary>
    public unsafe bool ShadowsEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        if (!Module1.aehh(GetImpObj()))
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
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aehi(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, this RenderSettings is a standard preset RenderSetting.
    /// </summary>
    public unsafe bool IsPredefined
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.aegx(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // Like the other setters in this class, no status is examined here.
        Module1.aegy(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
  }
}
