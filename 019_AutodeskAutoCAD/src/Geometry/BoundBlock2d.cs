/*
 * Wraps a native 2d bounding block. The private constructor leaves Create as the only outside way
 * to build one, around an existing native pointer, and GetImpObj narrows the base pointer to the
 * native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 2d bounding block.</summary>
    [Wrapper("AcGeBoundBlock2d")]
    public sealed class BoundBlock2d : Entity2d
    {
        internal unsafe AcGeBoundBlock2d* GetImpObj()
        {
            return (AcGeBoundBlock2d*)base.GetImpObj();
        }

        private BoundBlock2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new BoundBlock2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new BoundBlock2d(unmanagedPointer, autoDelete);
        }
    }
}
