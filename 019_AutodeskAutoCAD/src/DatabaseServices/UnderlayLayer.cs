/*
 * Wraps a native underlay layer whose teardown this class performs itself. The layer's state is
 * exposed as a managed enum, converted by value in both directions.
 */
using System;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcUnderlayLayer")]
  public partial class UnderlayLayer : DisposableWrapper
  {
    
    /// <summary>
    /// Runs the native destructor first and frees the storage second, so the object is torn down
    /// before its memory is released. A null pointer means there is nothing to release.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      AcUnderlayLayer* pNativeObj = this.GetImpObj();
      if (pNativeObj != null)
      {
        UnderlayLayer.NativeDestruct(pNativeObj);
        UnderlayLayer.NativeDelete((void *)pNativeObj, 8UL);
      }
      GC.KeepAlive((object) this);
    }

    
    internal unsafe AcUnderlayLayer * GetImpObj()
    {
      IntPtr unknown = this.UnmanagedObject;
      AcUnderlayLayer * ptr = (AcUnderlayLayer *) unknown.ToPointer();
      GC.KeepAlive((object) this);
      return ptr;
    }

    internal UnderlayLayer(IntPtr unmanagedPointer, bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe UnderlayLayerState State
    {
      get
      {
        AcUnderlayLayer.State unknown = UnderlayLayer.NativeGetState(this.GetImpObj());
        GC.KeepAlive((object) this);
        return (UnderlayLayerState) unknown;
      }
      set
      {
        // The native setter returns no status here, so this setter raises no error for a rejected
        // state.
        UnderlayLayer.NativeSetState(this.GetImpObj(), (AcUnderlayLayer.State) value);
        GC.KeepAlive((object) this);
      }
    }
  }
}
