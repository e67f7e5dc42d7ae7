/*
 * Wraps a pointer to a native AcGiMapper as a managed RXObject. Create turns a null native pointer
 * into a null reference and wraps any other pointer. Equals compares two mappers through the
 * native IsEqual rather than by reference. UTiling and VTiling read and write the native tiling
 * setting for each direction, casting between the managed Tiling enum and AcGiMapper.Tiling.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.GraphicsInterface
{
  [Wrapper("AcGiMapper")]
  public sealed partial class Mapper : RXObject
  {
    #region Methods

    internal unsafe static Mapper Create( AcGiMapper* mapper)
    {
      // Returning null here means callers never get a wrapper around a null native pointer.
      if (mapper == null)
        return null;
      return Wrap(mapper);
    }

    #endregion

    #region Constructors

    internal Mapper( System.IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    #endregion

    #region Methods

    [return: MarshalAs(UnmanagedType.U1)]
    public sealed override unsafe bool Equals(System.Object other)
    {
      global::Autodesk.AutoCAD.GraphicsInterface.Mapper o = other as global::Autodesk.AutoCAD.GraphicsInterface.Mapper;
      // A null argument or one that is not a Mapper gives false without calling native code.
      if (o == null)
      {
        GC.KeepAlive(this);
        return false;
      }
      // Both sides are turned into native references, so equality follows the native objects' own
      // comparison.
      var __result = GetImpRef(this)->IsEqual(GetImpRef(o));
      GC.KeepAlive(this);
      return __result;
    }

    public sealed override System.Int32 GetHashCode()
    {
      // Defers to the base hash instead of hashing the tiling values.
      return base.GetHashCode();
    }

    #endregion

    public unsafe Tiling UTiling
    {
      get
      {
        var __result = GetImpRef(this)->uTiling();
        GC.KeepAlive(this);
        // The native value is cast to the managed enum by its numeric value.
        return (Tiling)__result;
      }
      set
      {
        GetImpRef(this)->setUTiling((AcGiMapper.Tiling)value);
        GC.KeepAlive(this);
      }
    }

    public unsafe Tiling VTiling
    {
      get
      {
        var __result = GetImpRef(this)->vTiling();
        GC.KeepAlive(this);
        return (Tiling)__result;
      }
      set
      {
        GetImpRef(this)->setVTiling((AcGiMapper.Tiling)value);
        GC.KeepAlive(this);
      }
    }
  }

}
