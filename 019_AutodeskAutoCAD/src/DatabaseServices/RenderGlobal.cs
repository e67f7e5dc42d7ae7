using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Wrapper class for AcDbRenderGlobal.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbRenderGlobal")]</code></example>
  [Wrapper("AcDbRenderGlobal")]
  public class RenderGlobal :
    DBObject
  {
    /// <summary>
    /// The base pointer is reinterpreted as the global render object. It is valid only for that
    /// native type.
    /// </summary>
    internal unsafe AcDbRenderGlobal * GetImpObj()
    {
      return (AcDbRenderGlobal *)base.GetImpObj();
    }
    #region Constructors and Destructor
    /// <summary>
    /// Constructor to create wrapper around a unmanaged pointer.
    /// </summary>
    /// <param name="unmanagedPointer">Pointer to the unmanaged object.</param>
    /// <param name="autoDelete">Flag to control the deletion of the unmanaged object.</param>
    protected internal RenderGlobal(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion // Constructors and Destructor

    /// <summary>
    /// Sets the render procedure and output destination. Available procedures:
    /// View - render the current view
    /// Crop - render a region of the dregion object
    /// or Selected - render the selected object in the specified destination
    /// </summary>
    public unsafe ProcedureAndDestinationParameter ProcedureAndDestination
    {
      // Write-only. Destination is read before Procedure, but the call always passes the procedure
      // first.
      set
      {
        AcDbRenderGlobal * c = GetImpObj();
        Procedure p;
        Destination d = value.Destination;
        p = value.Procedure;
        // Both enums are converted by number: View 0, Crop 1, Selected 2 and Window 0, Viewport 1.
        // These numbers must match the native enums. No status is examined.
        Module1.aegv(c, (AcDbRenderGlobal.Procedure)p, (AcDbRenderGlobal.Destination)d);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, create a window prompt for the destination image file.
    /// </summary>
    public unsafe bool SaveEnabled
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aegt(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        int result;
        // The native flag is normalised to 0 or 1, then turned back into a bool.
        if (!Module1.aegs(GetImpObj()))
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
    /// This parameter must be used if no view is loaded.  It is ignored if a view is loaded.  Height and width of the render area.
    /// </summary>
    public unsafe DimensionsParameter Dimensions
    {
      // Write-only. Height is read first, but the native call always receives (width, height).
      set
      {
        AcDbRenderGlobal * d = GetImpObj();
        int hr, width;
        int height = value.Height;
        width = value.Width;
        hr = (int)Module1.aegp(d, width, height);
        // A nonzero status is thrown, so dimensions the native side refuses surface as an
        // exception.
        if (hr != 0)
        {
          Interop.ThrowExceptionForErrorStatus(hr);
        }
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, presets are at the head of collections so they will be first in list and combobox controls.
    /// </summary>
    public unsafe bool PredefinedPresetsFirst
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.aegm(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aegn(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// If true, the InfoPanel windows is show to provide extra information, such as used/selected presets, statistics, ...
    /// </summary>
    public unsafe bool HighInfoLevel
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Module1.aegk(GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        Module1.aegl(GetImpObj(), value);
        GC.KeepAlive(this);
        return;
      }
    }
    /// <summary>
    /// Width and height of the render area.
    /// </summary>
    public struct DimensionsParameter
    {
      /// <summary>
      /// Width of a render area.
      /// </summary>
      int width;
      /// <summary>
      /// Height of a render area.
      /// </summary>
      int height;
      /// <summary>
      /// Initializes a new instance of the DimensionsParameter struct with the specified width and height.
      /// </summary>
      /// <param name="w">Width.</param>
      /// <param name="h">Height.</param>
      public DimensionsParameter(int w, int h)
      {
        // No validation is done here. For example, new DimensionsParameter(800, 600) sends width
        // 800 and height 600. A default instance carries 0 by 0.
        width = w;
        height = h;
      }
      /// <summary>
      /// Height of the render area.
      /// </summary>
      public int Height
      {
        get
        {
          return height;
        }
      }
      /// <summary>
      /// Width of the render area.
      /// </summary>
      public int Width
      {
        get
        {
          return width;
        }
      }
    }
    /// <summary>
    /// Enumeration that contains the render procedure in AutoCAD.
    /// </summary>
    public enum Procedure
    {
      /// <summary>
      /// Render the current view.
      /// </summary>
      View = 0,
      /// <summary>
      /// Render the region of the dregion object.
      /// </summary>
      Crop = 1,
      /// <summary>
      /// Set in render preferences controls. Render currently selected objects.
      /// </summary>
      Selected = 2
    }

    /// <summary>
    /// Specifies the render output destination in AutoCAD.
    /// </summary>
    /// <remarks>
    /// If the drawing does not have any associated rendering destinations, 
    /// AutoCAD will always use Window for the render destination, 
    /// even if the Viewport destination is passed.
    /// </remarks>
    public enum Destination
    {
      /// <summary>
      /// Output to separate window.
      /// </summary>
      Window = 0,
      /// <summary>
      /// Output to the current viewport.
      /// </summary>
      Viewport = 1
    }

    /// <summary>
    /// Contains a pair of render procedures and output destinations in AutoCAD.
    /// </summary>
    public struct ProcedureAndDestinationParameter
    {
      /// <summary>
      /// Render procedure.
      /// </summary>
      Procedure proc;
      /// <summary>
      /// Render destination.
      /// </summary>
      Destination dest;
      /// <summary>
      /// Initializes a new instance of the ProcedureAndDestinationParameter struct with the 
      /// specified render procedure and output destination.
      /// </summary>
      /// <param name="p">Render procedure.</param>
      /// <param name="d">Render destination.</param>
      public ProcedureAndDestinationParameter(Procedure p, Destination d)
      {
        // Stored as given. An undefined enum number is not rejected on this side.
        proc = p;
        dest = d;
      }
      /// <summary>
      /// Render procedure.
      /// </summary>
      public Procedure Procedure
      {
        get
        {
          return proc;
        }
      }
      /// <summary>
      /// Render destination.
      /// </summary>
      public Destination Destination
      {
        get
        {
          return dest;
        }
      }
    }
  }
}
