/*
 * PlotSettingsValidator wraps a native validator pointer, using the base DisposableWrapper to own
 * it and, when asked, release it.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;

  [Wrapper("AcDbPlotSettingsValidator")]
  public sealed class PlotSettingsValidator : DisposableWrapper
  {
    /// <summary>
    /// The pointer is read first; KeepAlive then stops collection of the wrapper, and its
    /// finalizer's release, before the read finishes.
    /// </summary>
    internal unsafe AcDbPlotSettingsValidator* GetImpObj()
    {
      IntPtr pointer = UnmanagedObject;

      GC.KeepAlive(this);

      return (AcDbPlotSettingsValidator*)pointer.ToPointer();
    }

    internal PlotSettingsValidator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
                                       base(unmanagedPointer, autoDelete)
    { }

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      // Frees the native object through NativeModule.delete.
      NativeModule.delete((void*)GetImpObj(), 8UL);

      GC.KeepAlive(this);
    }
  }
}
