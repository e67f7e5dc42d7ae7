// Stand-in for the CAD host's native core (README, "Stand-ins"): the native mapper (AcGiMapper) as
// a property bag, and the native half of the Mapper wrapper.
using System;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public sealed partial class Mapper
    {
        private static unsafe Mapper Wrap(AcGiMapper* mapper) => new Mapper(new IntPtr(mapper), false);

        internal static unsafe AcGiMapper* GetImpRef(Mapper mapper) => (AcGiMapper*)mapper.UnmanagedObject.ToPointer();
    }
}

internal partial struct AcGiMapper
{
    private unsafe NativeState S
    {
        get { fixed (AcGiMapper* p = &this) return NativeHeap.State(p); }
    }

    internal unsafe bool IsEqual(AcGiMapper* other) => uTiling() == other->uTiling() && vTiling() == other->vTiling();

    internal Tiling uTiling() => S.Get("AcGiMapper.UTiling", Tiling.kInheritTiling);

    internal void setUTiling(Tiling tiling) => S.Set("AcGiMapper.UTiling", tiling);

    internal Tiling vTiling() => S.Get("AcGiMapper.VTiling", Tiling.kInheritTiling);

    internal void setVTiling(Tiling tiling) => S.Set("AcGiMapper.VTiling", tiling);
}
