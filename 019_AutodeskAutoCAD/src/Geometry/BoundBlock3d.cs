using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 3d bounding block, plain or oriented.</summary>
    [Wrapper("AcGeBoundBlock3d")]
    public sealed class BoundBlock3d : Entity3d
    {
        internal unsafe AcGeBoundBlock3d* GetImpObj()
        {
            return (AcGeBoundBlock3d*)base.GetImpObj();
        }

        internal BoundBlock3d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
