/*
 * Wraps a native bounded plane. The private constructor leaves Create as the only outside way to
 * build one, around an existing native pointer, and GetImpObj narrows the base pointer to the
 * native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native bounded plane (a parallelogram).</summary>
    [Wrapper("AcGeBoundedPlane")]
    public sealed class BoundedPlane : PlanarEntity
    {
        internal unsafe AcGeBoundedPlane* GetImpObj()
        {
            return (AcGeBoundedPlane*)base.GetImpObj();
        }

        private BoundedPlane(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new BoundedPlane Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new BoundedPlane(unmanagedPointer, autoDelete);
        }
    }
}
