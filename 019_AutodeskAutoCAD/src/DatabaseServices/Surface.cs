/*
 * Exposes how a managed surface's wireframe is drawn by forwarding reads and writes to native
 * calls on the unmanaged object the base wrapper holds. Values move between the nested enum and
 * the native enum by plain casts, and a non-OK native status becomes an exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbSurface")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Surface, acdbmgd]], acdbmgd")]
  public partial class Surface: Entity
  {
    internal new unsafe AcDbSurface* GetImpObj()
    {
      return (AcDbSurface*)UnmanagedObject.ToPointer();
    }

    protected internal Surface(
      IntPtr unmanagedPointer,
      bool autoDelete
    ) : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe Surface.WireframeTypeEnum WireframeType
    {
      get
      {
        AcDbSurface.WireframeType retVal = AcDbSurface_getWireframeType(GetImpObj());
        // Keeps this wrapper alive until the native call returns, so the unmanaged object is not
        // released during the call.
        GC.KeepAlive(this);
        return (WireframeTypeEnum)retVal;
      }
      set
      {
        // Any status other than OK throws before the KeepAlive below runs.
        var retVal = (ErrorStatus)AcDbSurface_setWireframeType(GetImpObj(), (AcDbSurface.WireframeType)value);
        if (retVal != ErrorStatus.OK) {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)retVal);
        }
        GC.KeepAlive(this);
      }
    }
    
    [Wrapper("AcDbSurface::WireframeType")]
    public enum WireframeTypeEnum
    {
      /// <summary>
      /// Members convert to the native enum by numeric value, so their order must match it.
      /// </summary>
      Isolines,
      IsoParms
    }

    [Wrapper("AcDbSurface::EdgeExtensionType")]
    public enum EdgeExtensionType
    {
      ExtendEdge,
      StretchEdge
    }
  }
}
